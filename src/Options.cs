/*
 * Groups settings as fields of one partial class, with no constructor or logic declared here, so
 * each value keeps its language default until a caller assigns it; callers read and write the
 * state directly, with no order or checks enforced.
 */
namespace App.Tables
{
    public partial class Options
    {
        public string
            Label;
        public MessageResources
            Language;
        /// <summary>
        /// Private, unlike most neighbours, so only members of this class can reach it.
        /// </summary>
        GainSetting
            layout;
        public CalcOptions
            Annex;
        public double
            Width;
        public string
            Title;
        public Options.AnchorPoint
            Anchor;
        public Options.BorderStyle
            Border;
        public Options.MarginSettings
            Margin;
        /// <summary>
        /// One declaration covers many doubles; each starts at 0.0, so zero cannot be told apart
        /// from never set.
        /// </summary>
        public double
            Height


            , Padding

            , Spacing,
            Opacity

            , Rotation
            , ScaleX

            , ScaleY, OffsetX

            , OffsetY
            , Thickness

            , Radius, Elevation

            , Weight
            , Tolerance

            , Threshold, Gain

            , Bias
            , Damping

            , Stiffness, Velocity

            , Acceleration, Friction

            , Mass, Density

            , Pressure,
            Temperature

            , Viscosity,
            Conductance

            , Capacitance, Resistance

            , Impedance,



            Delay, Timeout;




        public DeviceStatus
            StartPoint, EndPoint;
        /// <summary>
        /// Private array that stays null until assigned, so indexing it first needs a null check.
        /// </summary>
        Route[]
            segments;


        public double
            Alpha,
            Beta,
            Gamma,
            Delta,
            Epsilon,
            Zeta,
            Eta,
            Theta;


        public double
           Kappa,
           Lambda,
           Brightness;
        public RangeLimits
            Theme;
        public double
             Contrast,
             Hue,
             Sharpness,
             Softness,
            Blur;
        public Options.FillStyle
            Fill;

        public double
            Inset,
            Outset,
            Skew,
            Tilt,
            Pitch,
            Yaw,
            Roll;


        /// <summary>
        /// All three flags start false until set.
        /// </summary>
        public bool
            IsEnabled, IsVisible, IsLocked;
        public double
            Duration;
    }
}
