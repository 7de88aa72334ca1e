/*
 * Holds eleven named double coefficients as public fields and has no logic of its own. The
 * parameterless constructor leaves every field at 0, and the other constructor fills the fields
 * from its arguments in declaration order.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EN1991Library;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

namespace App.Tables
{
    public class CoefficientSet
    {
        public double Alpha;
        public double Beta;
        public double Gamma;
        public double Delta;
        public double Epsilon;
        public double Zeta;
        public double Eta;
        public double Theta;
        public double Iota;
        public double Kappa;
        public double Lambda;
        /// <summary>
        /// Lets a set be created empty and assigned field by field; until then every coefficient
        /// reads 0.
        /// </summary>
        public CoefficientSet() { }
        public CoefficientSet(double alpha, double beta, double gamma,
            double delta, double epsilon, double zeta, double eta, double theta, double iota, double kappa, double lambda)
        {
            Alpha = alpha;
            Beta = beta;
            Gamma = gamma;
            Delta = delta;
            Epsilon = epsilon;
            Zeta = zeta;
            Eta = eta;
            Theta = theta;
            Iota = iota;
            Kappa = kappa;
            Lambda = lambda;
        }
    }
}
