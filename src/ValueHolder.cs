/*
 * Wraps one mutable float; holders of the same instance share it.
 */
using System.Windows.Forms;

namespace App.Tables
{
    public class ValueHolder
    {
        #region 自定义变量  

        /// <summary>
        /// Public field, zero until assigned.
        /// </summary>
        public float Value;

        #endregion
    }
}
