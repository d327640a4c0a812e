/*
 * Converts a strain A/D count to engineering units through ConvertEu and rebuilds the Eu factor
 * and offset on every call. The constructor reads polarity, rated-output unit, tare offset, gain
 * and the m_Teds text from the header lists of the given AdConvert. It wraps the offset and gain
 * in a DcbCal bound to the caller's Eu. With m_Teds "On", Exec derives factor and offset from the
 * Eu via AdExpect; otherwise it builds them from gain, range and firmware version and rescales
 * them to the calibration list's exponent. The count's polarity is applied last, and the string
 * overload picks its format from that same exponent.
 */
using System;
using System.Collections;
namespace GLSampleProgram
{
	public class ConvertDcbStrainSens : ConvertEu
	{
		public eAmpMeasCode m_AmpMeasCode;
		public ArrayList m_StrainList;
		public ArrayList m_CalibrationList;
		public Eu m_eu;
		public DcbPolarity m_Pola;
		public enRatedOutputUnit m_BasUnit;
		private DcbCal m_cal = new DcbCal();
		private DcbPolarity m_polarity = new DcbPolarity();
		/// <summary>
		/// The constructor searches only the first four entries, so the MAX entry is never matched.
		/// </summary>
		private st_RatedOutputUnit[] stRatedOutputUnit = new[]{
			new st_RatedOutputUnit(){en = enRatedOutputUnit.RATED_OUTP_NOP, str = "NOP"},
			new st_RatedOutputUnit(){en = enRatedOutputUnit.RATED_OUTP_UV, str = "uV/V"},
			new st_RatedOutputUnit(){en = enRatedOutputUnit.RATED_OUTP_MV, str = "mV/V"},
			new st_RatedOutputUnit(){en = enRatedOutputUnit.RATED_OUTP_UST, str = "uST"},
			new st_RatedOutputUnit(){en = enRatedOutputUnit.RATED_OUTP_MAX, str = "MAX"}
		};
		public AdConvert m_func = null;
		public AnalysisHeaderParam m_AnalysisHeaderParamobj = null;
		/// <summary>
		/// Pairs each uST range code with an mV/V code, for example RANG_2KUST with RANG_1MVV. The
		/// RANG_MAX pair ends the search in GetDcbUeToMvv.
		/// </summary>
		public ConvertDcbStrainSens.st_RangToRang[] stRangToRang = new[]{
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_400UST, rang2 = enRangCode.RANG_0_2MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_500UST, rang2 = enRangCode.RANG_0_25MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_800UST, rang2 = enRangCode.RANG_0_4MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_1KUST, rang2 = enRangCode.RANG_0_5MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_2KUST, rang2 = enRangCode.RANG_1MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_4KUST, rang2 = enRangCode.RANG_2MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_5KUST, rang2 = enRangCode.RANG_2_5MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_8KUST, rang2 = enRangCode.RANG_4MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_10KUST, rang2 = enRangCode.RANG_5MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_20KUST, rang2 = enRangCode.RANG_10MVV},
			new ConvertDcbStrainSens.st_RangToRang(){rang1 = enRangCode.RANG_MAX, rang2 = enRangCode.RANG_MAX}
		};
		/// <summary>
		/// Factor, offset and decimal exponent returned by GetDcbCalFactor and AlignDcbRangFactor.
		/// </summary>
		public struct stCollect
		{
			public double fct;
			public int ofs;
			public int exp;
			public void Set(double f, int o, int e)
			{
				this.fct = f;
				this.ofs = o;
				this.exp = e;
			}
		}
		public struct st_RangToRang
		{
			public enRangCode rang1;
			public enRangCode rang2;
		}
		public ConvertDcbStrainSens(AdConvert func, eAmpMeasCode meas, Range range, Eu eu)
		{
			this.m_func = func;
			this.m_AmpMeasCode = meas;
			this.Range = range;
			this.m_eu = eu;
			this.m_StrainList = func.StrainList;
			this.m_CalibrationList = func.CalibrationList;
			this.m_AnalysisHeaderParamobj = func.AnalysisHeaderParamobj;
			string text;
			this.m_AnalysisHeaderParamobj.GetListData(this.m_StrainList, (int)e_StrainList.ID_ChaGFArmPolarity, out text);
			bool en = false;
			// Polarity inversion is enabled only by the exact text "On"; any other text leaves it
			// off.
			if (text == "On")
			{
				en = true;
			}
			this.m_Pola = new DcbPolarity(en);
			this.m_AnalysisHeaderParamobj.GetListData(this.m_CalibrationList, 6, out text);
			// Stays NOP when the text at index 6 matches none of the first four unit strings.
			this.m_BasUnit = enRatedOutputUnit.RATED_OUTP_NOP;
            int i;
            for(i = 0; i < 4; i++)
			{
				if (this.stRatedOutputUnit[i].str == text)
				{
					this.m_BasUnit = this.stRatedOutputUnit[i].en;
				}
			}
			long val = 0L;
			// The tare offset becomes the DcbBas and the gain becomes the DcbCoeff. Both are
			// stored as integers, and the gain is read back as Val / 10000.
			this.m_AnalysisHeaderParamobj.GetListData(this.m_StrainList, (int)e_StrainList.ID_ChaGFTareOffset, out val);
			DcbBas b = new DcbBas(val);
			this.m_AnalysisHeaderParamobj.GetListData(this.m_StrainList, (int)e_StrainList.ID_ChaGFGain, out val);
			DcbCoeff c = new DcbCoeff(val);
			DcbCal cal = new DcbCal(c, b);
			// cal.Eu is the same Eu object as the eu argument, so the writes that Exec makes to
			// Factor, Offset and Exp change the caller's Eu.
			cal.Eu = eu;
			this.m_AnalysisHeaderParamobj.GetListData(this.m_StrainList, 4, out text);
			// Stores the m_Teds text on the AdConvert; both Exec overloads branch on it being
			// "On".
			this.m_func.m_Teds = text;
			this.m_cal = cal;
		}
		/// <summary>
		/// Rebuilds the Eu on every call, so a change to Range or to the header lists takes effect
		/// at the next conversion.
		/// </summary>
		public override bool Exec(long ad, out double d)
		{
			if (this.m_func.m_Teds == "On")
			{
				double factor = 1.0;
				double offset = 0.0;
				// Always uses the MEAS_STRNS divisor, whatever m_AmpMeasCode holds.
				double adDiv = AdExpect.GetAdDiv(eAmpMeasCode.MEAS_STRNS, base.Range);
				AdExpect.GetEuFactor(this.m_cal.Eu, adDiv, out factor, out offset);
				this.m_cal.Eu.Factor = factor;
				this.m_cal.Eu.Offset = offset;
			}
			else
			{
				// This must run before GetDcbCalFactor. For firmware above 1.7, GetDcbRatedCapaExp
				// reads the Exp that BuildFactor leaves in Eu.
				this.m_cal.BuildFactor(base.Range);
				ConvertDcbStrainSens.stCollect dcbCalFactor = this.GetDcbCalFactor();
				this.m_cal.Eu.Factor = dcbCalFactor.fct;
				this.m_cal.Eu.Offset = dcbCalFactor.ofs;
				// Exp is overwritten with the calibration list's exponent only after
				// GetDcbCalFactor has used the value that BuildFactor left there.
				this.m_cal.Eu.Exp = int.Parse((string)this.m_CalibrationList[3]);
				// Rescales the factor from the aligned exponent to the display exponent by one
				// power of ten per step. For example, Exp 2 and an aligned exponent of 4 give -2,
				// so the factor is multiplied by 100. A difference outside -4..4 leaves the factor
				// unscaled.
				switch (this.m_cal.Eu.Exp - dcbCalFactor.exp)
				{
				case -4:
					this.m_cal.Eu.Factor *= 10000.0;
					break;
				case -3:
					this.m_cal.Eu.Factor *= 1000.0;
					break;
				case -2:
					this.m_cal.Eu.Factor *= 100.0;
					break;
				case -1:
					this.m_cal.Eu.Factor *= 10.0;
					break;
				case 0:
					break;
				case 1:
					this.m_cal.Eu.Factor /= 10.0;
					break;
				case 2:
					this.m_cal.Eu.Factor /= 100.0;
					break;
				case 3:
					this.m_cal.Eu.Factor /= 1000.0;
					break;
				case 4:
					this.m_cal.Eu.Factor /= 10000.0;
					break;
				}
			}
			// Hands the rebuilt Eu to ConvertEu, whose Exec checks the count, applies factor and
			// offset, and divides by EuExpFct[Exp].
			base.Eu = this.m_cal.Eu;
			// Polarity acts on the count itself, before the Eu factor and offset are applied.
			ad = this.CnvAdFactorDcb(ad);
			return base.Exec(ad, out d);
		}
		public override bool Exec(long ad, out string s)
		{
			s = "";
			bool flag = AdExpect.CheckExpectValAd(ad, out s);
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				double num = 0.0;
				if (!this.Exec(ad, out num))
				{
					s = "Error";
					result = false;
				}
				else
				{
					string text = "0";
					// With m_Teds "On" the Range's Format is used. Otherwise the format follows
					// the calibration exponent, as Eu.EuExpFormat does; for example 1 gives
					// "0.000", and an exponent outside 0..4 keeps "0".
					if (this.m_func.m_Teds == "On")
					{
						text = base.Range.Format;
					}
					else
					{
						switch (int.Parse((string)this.m_CalibrationList[3]))
						{
						case 0:
							text = "0.0000";
							break;
						case 1:
							text = "0.000";
							break;
						case 2:
							text = "0.00";
							break;
						case 3:
							text = "0.0";
							break;
						case 4:
							text = "0";
							break;
						}
					}
					s = num.ToString(text);
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Negates the count with m_Pola only for MEAS_STRNG or MEAS_STRNS, and only when AdExpect
		/// does not flag it, so flagged codes pass through unchanged.
		/// </summary>
		private long CnvAdFactorDcb(long value)
		{
			long result;
			if (this.m_AmpMeasCode != eAmpMeasCode.MEAS_STRNG && this.m_AmpMeasCode != eAmpMeasCode.MEAS_STRNS)
			{
				result = value;
			}
			else if (AdExpect.CheckExpectVal(value))
			{
				result = value;
			}
			else
			{
				value = this.m_Pola.Exec(value);
				result = value;
			}
			return result;
		}
		/// <summary>
		/// Multiplies the gain by the range's per-count factor and aligns the product to a decimal
		/// exponent. When the tare offset equals AD_MEAS_OFF it returns factor 1 with that constant
		/// as the exponent.
		/// </summary>
		private ConvertDcbStrainSens.stCollect GetDcbCalFactor()
		{
            ConvertDcbStrainSens.stCollect result = new ConvertDcbStrainSens.stCollect();
            if (this.m_cal.GetDcbBas().Val == AdExpect.AD_MEAS_OFF)
			{
				result.Set(1.0, 0, (int)AdExpect.AD_MEAS_OFF);
			}
			else
			{
				// The gain is stored scaled by 10000, so 20000 becomes 2.0.
				double num = this.m_cal.GetDcbCoeff().Val / 10000.0;
				double num2 = this.GetDcbRangFactor();
				// On firmware newer than MAIN_VER_INT_GL7000PLUS, an mV/V base unit divides the
				// gain by 1000 and a uST base unit doubles it.
				if (this.m_func.m_FirmVer > AdExpect.MAIN_VER_INT_GL7000PLUS)
				{
					if (this.m_BasUnit == enRatedOutputUnit.RATED_OUTP_MV)
					{
						num /= 1000.0;
					}
					if (this.m_BasUnit == enRatedOutputUnit.RATED_OUTP_UST)
					{
						num *= 2.0;
					}
				}
				double fac = num2 * num;
				int exp = 0;
				if (this.m_func.m_FirmVer > AdExpect.MAIN_VER_INT_GL7000PLUS)
				{
					exp = this.GetDcbRatedCapaExp();
				}
				else
				{
					exp = this.GetDcbRatedExp();
				}
				result = this.AlignDcbRangFactor(fac, exp);
			}
			return result;
		}
		private int GetDcbRatedCapaExp()
		{
			return this.m_cal.Eu.Exp;
		}
		/// <summary>
		/// Takes the integer part of log10 of |offset × gain × 2.2|. For example, offset 1000 and
		/// stored gain 20000 give 4400, log10 ≈ 3.64, so 3. A zero product gives 0.
		/// </summary>
		private int GetDcbRatedExp()
		{
			double num = this.m_cal.GetDcbCoeff().Val / 10000.0;
			double num2 = this.m_cal.GetDcbBas().Val;
			num2 = num2 * num * 2.2;
			if (num2 < 0.0)
			{
				num2 = -num2;
			}
			int result = 0;
			if (num2 != 0.0)
			{
				result = (int)Math.Log10(num2 + 1E-05);
			}
			return result;
		}
		/// <summary>
		/// For exp 0..3 the factor is multiplied by 10^(4−exp); for a negative exp it is multiplied
		/// by 10000 and exp is kept. At 4 nothing changes, and above 4 exp is clamped to 4 with the
		/// factor untouched. For example, 0.05 with exp 2 becomes 5. A zero factor becomes 1, and
		/// the offset is always 0.
		/// </summary>
		private ConvertDcbStrainSens.stCollect AlignDcbRangFactor(double fac, int exp)
		{
			if (exp < 0)
			{
				fac *= 10000.0;
			}
			else if (exp < 4)
			{
				fac *= Math.Pow(10.0, 4 - exp);
			}
			else if (exp > 4)
			{
				exp = 4;
			}
			if (fac == 0.0)
			{
				fac = 1.0;
			}
			ConvertDcbStrainSens.stCollect result = new ConvertDcbStrainSens.stCollect();
            result.Set(fac, 0, exp);
			return result;
		}
		/// <summary>
		/// Walks the table up to the RANG_MAX sentinel. For DCB_SU_UE it maps an mV/V code back to
		/// its uST code; for any other unit it maps a uST code to its mV/V code. A code not in the
		/// table is returned unchanged.
		/// </summary>
		private enRangCode GetDcbUeToMvv(enRangCode rang, enStrainUnit unit)
		{
			int num = 0;
			while (this.stRangToRang[num].rang1 != enRangCode.RANG_MAX)
			{
				if (unit == enStrainUnit.DCB_SU_UE)
				{
					if (this.stRangToRang[num].rang2 == rang)
					{
						rang = this.stRangToRang[num].rang1;
						break;
					}
				}
				else if (this.stRangToRang[num].rang1 == rang)
				{
					rang = this.stRangToRang[num].rang2;
					break;
				}
				num++;
			}
			return rang;
		}
		/// <summary>
		/// Maps a uST range to its mV/V counterpart and builds that Range. Its full-scale value is
		/// normalised by AdjustSetValue, converted without a prefix and multiplied by 1000, then
		/// divided by AD_FS.
		/// </summary>
		private double GetDcbRangFactor()
        {
            enRangCode code = base.Range.Code;
            code = this.GetDcbUeToMvv(code, enStrainUnit.DCB_SU_MV);
            Range range = this.m_AnalysisHeaderParamobj.CreateRang(code);
			AdExpect.SET_VALUE set_VALUE;
			set_VALUE.e = range.Exp;
			set_VALUE.f = range.Div;
			set_VALUE = AdExpect.AdjustSetValue(set_VALUE);
			double num = AdExpect.CnvSetValToDoubleNoPrefix(set_VALUE);
			num *= 1000.0;
			double result = num / AdExpect.AD_FS;
			return result;
		}
	}
}
