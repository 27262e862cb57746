/*
 * Converts between a kq value and an integer K level with one product formula, kq / 1000 * kc *
 * 25.547, which CalculateKq solves backwards for kq; for example, kq 1000 and kc 1 give 25.547,
 * rounded to 26.
 */
using System;

namespace Taldetec.Data.Editors.HeatingDeviceValues
{
	internal static class KStufe202
	{
		public static int CalculateKStufe(float kqValue_, float kcValue_)
		{
			double kstufe = kqValue_ / 1000 * kcValue_ * 25.547f;

			// supress decimal digits
			double rounded = Math.Round(kstufe, 0, MidpointRounding.AwayFromZero);

			// limit to int.MaxValue
			if (rounded > int.MaxValue)
			{
				rounded = int.MaxValue;
			}

			return Convert.ToInt32(rounded);
		}

		public static float CalculateKq(float kValue_, float kcValue_)
		{
			// A kc within 0.0005 of zero would make the divisor vanish, so 255 is returned
			// instead.
			if (Math.Abs(kcValue_) < 0.0005f)
			{
				return 255;
			}

			double kq = 1000 * kValue_ / (kcValue_ * 25.547f);

			// round to two decimal digits
			kq = Math.Round(kq, 2, MidpointRounding.AwayFromZero);
			return Convert.ToSingle(kq);
		}
	}
}
