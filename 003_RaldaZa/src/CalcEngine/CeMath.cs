using System;
namespace CalcEngine
{
    /// <summary>
    /// Trigonometric functions wrapped in Math class, 
    /// that returns Values of angles in Degrees
    /// </summary>
    public static class CeMath
    {
        /// <summary>
        /// Process-wide switch read on every call. When true, angles are taken and returned in
        /// degrees; when false, values pass through unchanged as radians. Changing it affects all
        /// callers at once.
        /// </summary>
        public static bool UseRad = false;

        /// <summary>
        /// With UseRad true this turns degrees into radians: 90 becomes 90 / 180 * π = π/2, so
        /// Sin(90) gives 1.
        /// </summary>
        private static double RadToDeg(double d)
        {
            if (UseRad)
                return d / 180 * Math.PI;

            return d;
        }

        /// <summary>
        /// With UseRad true this turns radians into degrees: Acos(0) gives π/2, which becomes π/2 *
        /// 180 / π = 90.
        /// </summary>
        private static double DegToRad(double d)
        {
            if (UseRad)
                return d * 180 / Math.PI;

            return d;
        }

        /// <summary>
        /// The returned angle is in the range 0.0 through π.
        /// </summary>
        /// <param name="d">argument value.</param>
        /// <returns>The angle cosine of which is argument value</returns>
        public static double Acos(double d)
        {
            // In degree mode the range noted above becomes 0 through 180.
            return DegToRad(Math.Acos(d));
        }

        /// <summary>
        /// The returned angle is in the range -π/2 through π/2
        /// </summary>
        /// <param name="d">argument value</param>
        /// <returns>The angle sine of which is argument value</returns>
        public static double Asin(double d)
        {
            return DegToRad(Math.Asin(d));
        }

        /// <summary>
        /// The returned angle is in the range -π/2 through π/2.
        /// </summary>
        /// <param name="d">Argument value</param>
        /// <returns>The angle tangent of which is argument value.</returns>
        public static double Atan(double d)
        {
            return DegToRad(Math.Atan(d));
        }

        /// <summary>
        /// Converts rectangular coordinates to angle in polar coordinates
        /// </summary>
        /// <param name="y">Y coordinate</param>
        /// <param name="x">X coordinate</param>
        /// <returns>The angle in radians of the converted coordinates</returns>
        public static double Atan2(double y, double x)
        {
            // Math.Atan2 returns -π through π, which becomes -180 through 180 in degree mode.
            return DegToRad(Math.Atan2(y, x));
        }
        /// <summary>
        /// The returned angle is an angle in a right angle, equal to the specified angle.
        /// </summary>
        /// <param name="d">The angle whose cosine is to be returned, in degrees.</param>
        /// <returns>The cosine of an angle</returns>
        public static double Cos(double d)
        {
            return Math.Cos(RadToDeg(d));
        }

        /// <summary>
        /// Returns the hyperbolic cosine of the specified angle.
        /// </summary>
        /// <param name="value">An angle, measured in radians.</param>
        /// <returns>The hyperbolic cosine of value.</returns>
        public static double Cosh(double value)
        {
            // The hyperbolic functions take no angle, so degree mode leaves their argument as it is.
            return Math.Cosh(value);
        }

        /// <summary>
        /// The returned angle is an angle in a right angle, equal to the specified angle.
        /// </summary>
        /// <param name="a">The angle whose sine is to be returned, in degrees.</param>
        /// <returns>The sine of an angle</returns>
        public static double Sin(double a)
        {
            return Math.Sin(RadToDeg(a));
        }

        /// <summary>
        /// Returns the hyperbolic sine of the specified angle.
        /// </summary>
        /// <param name="value">An angle, measured in radians.</param>
        /// <returns>The hyperbolic sine of value.</returns>
        public static double Sinh(double value)
        {
            return Math.Sinh(value);
        }

        /// <summary>
        /// The returned angle is an angle in a right angle, equal to the specified angle.
        /// </summary>
        /// <param name="a">The angle whose Tangent is to be returned, in degrees.</param>
        /// <returns>The Tangent of an angle</returns>
        public static double Tan(double a)
        {
            return Math.Tan(RadToDeg(a));
        }

        /// <summary>
        /// Returns the hyperbolic tangent of the specified angle.
        /// </summary>
        /// <param name="value">An angle, measured in radians.</param>
        /// <returns>The hyperbolic tangent of value.</returns>
        public static double Tanh(double value)
        {
            return Math.Tanh(value);
        }
    }
}
