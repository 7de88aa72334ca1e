using System.Security.Cryptography;
using Newtonsoft.Json.Linq;



namespace App.Tables
{
    public partial class ActionCalculator
    {
        /// <summary>
        /// Every field is a public double with no initialiser, so each reads 0 until a caller sets
        /// it; the numbers noted beside fields are never assigned here.
        /// </summary>
        public double Value01;  //最大挠度比
        public double Value02;  //最大侧移百分比

        public CalcOptions Options;  //侧移计算方法

        public MessageResources Messages;

        //重力荷载代表值
        public double Value03;  //1.0  1.0
        public double Value04;  //0.5   
        public double Value05;  //0.6
        public double Value06;  //0.1
        public double Value07;  //0.5
        public double Value08;   //1.0
        public double Value09;  //0.5

        //最大层间侧移比
        public double Value10;  //高层框架


        //配筋计算 抗震等级确定
        //跨度b/h乘积
        public double Value11;  //二级
        public double Value12;  //三级
        public double Value13;  //四级
        public double Value14;  //五级

        //局部稳定 墙柱的局部稳定
        public double Value15;  //截面轴向压力小于规范
        /// <summary>
        /// WindSpeed sits with Value15 under the local stability heading.
        /// </summary>
        public double WindSpeed;  //截面轴向压力大于规范

        //自振周期折减系数Ta 
        public double Value17;
        public double Displacement;
        //最大轴压比
        public double Value19;  //一级
        public double Value20;  //二级
        public double Value21;  //三级
        public double TurbulenceIntensity;  //四级

        //综合周期折减系数
        public double Value23;
        public double Pressure;
    }
}
