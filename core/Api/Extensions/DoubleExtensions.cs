/*
 * Tests floating-point values for closeness using a strict less-than bound.
 */
using System;

namespace Taldetec.Api.Extensions
{
    public static class DoubleExtensions
    {
        public static bool IsAround(this double val1_, double val2_, double epsilon_)
        {
            return (Math.Abs(val1_ - val2_) < epsilon_);
        }

        public static bool IsAround(this float val1_, float val2_, float epsilon_)
        {
            return (Math.Abs(val1_ - val2_) < epsilon_);
        }

        public static bool IsAround(this double val1_, double val2_)
        {
            // double.Epsilon is the smallest positive double, so this holds only when the
            // difference is exactly zero. For example, 0.1 + 0.2 compared with 0.3 differs by
            // about 5.5e-17 and returns false.
            return IsAround(val1_, val2_, double.Epsilon);
        }

        public static bool IsAround(this float val1_, float val2_)
        {
            return IsAround(val1_, val2_, float.Epsilon);
        }

        public static bool IsAroundZero(this double val_)
        {
            return IsAround(val_, 0d);
        }

        public static bool IsAroundZero(this float val_)
        {
            return IsAround(val_, 0f);
        }
    }
}
