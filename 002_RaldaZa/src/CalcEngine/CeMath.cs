/*
 * Wraps the System.Math trigonometric functions so that angle units follow the shared static flag
 * UseRad. Forward functions pass their argument through D2Rad, inverse functions pass their result
 * through Rad2D, and hyperbolic functions call Math directly.
 */
using System;

namespace CalcEngine
{
    public static class CeMath
    {
        /// <summary>
        /// Process-wide setting read on every trig call; when true, angles go in and come out in
        /// degrees, e.g. Sin(90) computes Math.Sin(pi/2) = 1.
        /// </summary>
        public static bool UseRad;

        private static double D2Rad(double a)
        {
            if (UseRad)
                return a / 180 * Math.PI;
            else
                return a;
        }
        /// <summary>
        /// Returns the angle unchanged when UseRad is false; otherwise Math.Acos(0) = pi/2 becomes
        /// 90.
        /// </summary>
        private static double Rad2D(double a)
        {
            if (UseRad)
                return a * 180 / Math.PI;
            else
                return a;
        }
        public static double Acos(double d)
        {
            return Rad2D(Math.Acos(d));
        }
        public static double Asin(double d)
        {
            return Rad2D(Math.Asin(d));
        }
        
        public static double Atan(double d)
        {
            return Rad2D(Math.Atan(d));
        }
        
        public static double Atan2(double y, double x)
        {
            return Rad2D(Math.Atan2(y, x));
        }

        public static double Cos(double d)
        {
            return Math.Cos(D2Rad(d));
        }
        
        /// <summary>
        /// Hyperbolic functions take no angle, so they ignore UseRad.
        /// </summary>
        public static double Cosh(double value)
        {
            return Math.Cosh(value);
        }
        public static double Sin(double a)
        {
            return Math.Sin(D2Rad(a));
        }
        
        public static double Sinh(double value)
        {
            return Math.Sinh(value);
        }
        public static double Tan(double a)
        {
            return Math.Tan(D2Rad(a));
        }
        
        public static double Tanh(double value)
        {
            return Math.Tanh(value);
        }
    }
}
