/*
 * Describes a linear engineering-unit scaling from two input/output point pairs, plus a decimal
 * exponent so that outputs can be held as scaled integers. The constructors set the points, derive
 * Factor and Offset with BuildEuFactor, and rewrite escape text in the unit. ExeEu then maps a
 * count to a rounded integer output, which ConvertEu divides by EuExpFct[Exp]. The three
 * dictionaries tie Exp to a divisor, a format string and a decimal count.
 */
using System;
using System.Collections.Generic;
namespace GLSampleProgram
{
	public class Eu
	{
		private long inputLower = 2147483646L;
		private long inputUpper = 2147483646L;
		private long outputLower = 2147483646L;
		private long outputUpper = 2147483646L;
		private int exp = 0;
		private string unit = "";
		private double factor = 1.0;
		private double offset = 0.0;
		/// <summary>
		/// Divisor for each Exp: Exp 0 keeps four decimals (÷10000), Exp 4 keeps none (÷1).
		/// </summary>
		private Dictionary<int, double> euExpFct = new Dictionary<int, double>{
			{
				0,
				10000.0
			},
			{
				1,
				1000.0
			},
			{
				2,
				100.0
			},
			{
				3,
				10.0
			},
			{
				4,
				1.0
			}
		};
		/// <summary>
		/// Format string for each Exp, with the same number of decimals that EuExpFct implies.
		/// </summary>
		private Dictionary<int, string> euExpFormat = new Dictionary<int, string>{
			{
				0,
				"0.0000"
			},
			{
				1,
				"0.000"
			},
			{
				2,
				"0.00"
			},
			{
				3,
				"0.0"
			},
			{
				4,
				"0"
			}
		};
		/// <summary>
		/// Maps the number of decimals in an output string to Exp; -1 (no '.') and 0 both give 4.
		/// For 0..4 decimals, EuExpFct[Exp] equals 10^decimals, for example 3 gives Exp 1 and 1000.
		/// </summary>
		private Dictionary<int, int> euStrToExp = new Dictionary<int, int>{
			{
				-1,
				4
			},
			{
				0,
				4
			},
			{
				1,
				3
			},
			{
				2,
				2
			},
			{
				3,
				1
			},
			{
				4,
				0
			}
		};
		public long InputLower
		{
			get
			{
				return this.inputLower;
			}
			set
			{
				this.inputLower = value;
			}
		}
		public long InputUpper
		{
			get
			{
				return this.inputUpper;
			}
			set
			{
				this.inputUpper = value;
			}
		}
		public long OutputLower
		{
			get
			{
				return this.outputLower;
			}
			set
			{
				this.outputLower = value;
			}
		}
		public long OutputUpper
		{
			get
			{
				return this.outputUpper;
			}
			set
			{
				this.outputUpper = value;
			}
		}
		public int Exp
		{
			get
			{
				return this.exp;
			}
			set
			{
				this.exp = value;
			}
		}
		public string Unit
		{
			get
			{
				return this.unit;
			}
			set
			{
				this.unit = value;
			}
		}
		public double Factor
		{
			get
			{
				return this.factor;
			}
			set
			{
				this.factor = value;
			}
		}
		public double Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				this.offset = value;
			}
		}
		public Dictionary<int, double> EuExpFct
		{
			get
			{
				return this.euExpFct;
			}
			set
			{
				this.euExpFct = value;
			}
		}
		public Dictionary<int, string> EuExpFormat
		{
			get
			{
				return this.euExpFormat;
			}
			set
			{
				this.euExpFormat = value;
			}
		}
		public Dictionary<int, int> EuStrToExp
		{
			get
			{
				return this.euStrToExp;
			}
			set
			{
				this.euStrToExp = value;
			}
		}
		public Eu()
		{
		}
		/// <summary>
		/// ol and ou are used as given, so they must already carry the EuExpFct[e] scaling that
		/// ConvertEu divides out.
		/// </summary>
		public Eu(long il, long iu, long ol, long ou, int e, string u)
		{
			this.inputLower = il;
			this.inputUpper = iu;
			this.outputLower = ol;
			this.outputUpper = ou;
			this.exp = e;
			this.unit = u;
			this.BuildEuFactor(0.0);
			this.ConvertUnit();
		}
		/// <summary>
		/// Counts the digits after the last "." in the upper output. More than four throws. For
		/// example, "12.50" gives exp 2 and a stored value of 1250; "100", with no ".", gives exp 4.
		/// </summary>
		public Eu(string il, string iu, string ol, string ou, string u, Range rang)
		{
			this.Unit = u;
			double div = rang.Div;
			// Inputs become counts through the Range's Div, and the cast truncates any fraction.
			this.InputLower = (long)(double.Parse(il) * div);
			this.InputUpper = (long)(double.Parse(iu) * div);
			int num = ou.Contains(".") ? ou.Length - ou.LastIndexOf(".") - 1 : -1;
			this.exp = this.EuStrToExp[num];
			div = this.EuExpFct[this.exp];
			this.OutputLower = (long)(double.Parse(ol) * div);
			this.OutputUpper = (long)(double.Parse(ou) * div);
			this.unit = u;
			this.BuildEuFactor(0.0);
			this.ConvertUnit();
		}
		/// <summary>
		/// Sets Factor and Offset to the line through (InputLower, OutputLower) and (InputUpper,
		/// OutputUpper). For example, inputs 100..200 and outputs 0..1000 give Factor 10 and Offset
		/// −1000, so 150 maps to 500.
		/// </summary>
		public bool BuildEuFactor(double div = 0.0)
		{
			long inputLower = this.InputLower;
			long inputUpper = this.InputUpper;
			long outputLower = this.OutputLower;
			long outputUpper = this.OutputUpper;
			double num;
			double offset;
			// With equal inputs, unequal outputs return false and leave Factor and Offset
			// unchanged. Equal outputs use outputUpper / inputUpper with no offset, or 1/div with
			// a matching offset when div is non-zero.
			if (inputUpper == inputLower)
			{
				if (outputUpper != outputLower)
				{
					return false;
				}
				if (div == 0.0)
				{
					offset = 0.0;
					num = (double)outputUpper / (double)inputUpper;
				}
				else
				{
					num = 1.0 / div;
					offset = outputUpper - inputUpper / div;
				}
			}
			else
			{
				num = (double)(outputUpper - outputLower) / (double)(inputUpper - inputLower);
				offset = ((double)inputUpper * (double)outputLower - (double)outputUpper * (double)inputLower) / (double)(inputUpper - inputLower);
			}
            Factor = num;
            Offset = offset;
			return true;
		}
		/// <summary>
		/// The patterns are literal text (a backslash, 'x' and digits), not control characters;
		/// each is replaced in both its two-digit and three-digit spelling.
		/// </summary>
		public static string ConvertUnit(string unit)
		{
			unit = unit.Replace("\\x13", "2");
			unit = unit.Replace("\\x013", "2");
			unit = unit.Replace("\\x14", "3");
			unit = unit.Replace("\\x014", "3");
			unit = unit.Replace("\\x17", "deg");
			unit = unit.Replace("\\x017", "deg");
			unit = unit.Replace("\\x12", "u");
			unit = unit.Replace("\\x012", "u");
			unit = unit.Replace("\\x10", "E");
			unit = unit.Replace("\\x010", "E");
			return unit;
		}
		public void ConvertUnit()
		{
			this.Unit = Eu.ConvertUnit(this.Unit);
		}
		/// <summary>
		/// Rounds half away from zero after applying factor and offset; for example, 1.5 becomes 2
		/// and −1.5 becomes −2.
		/// </summary>
		public long ExeEu(long ad)
		{
			double num = this.Factor * ad;
			num += this.Offset;
			if (num >= 0.0)
			{
				num += 0.5;
			}
			else
			{
				num -= 0.5;
			}
			long num2 = (long)num;
			long result;
			// Results beyond ±EU_UPPER are replaced by the codes EU_FS_UPPER and EU_FS_UNDER.
			if (num2 > AdExpect.EU_UPPER || num2 > AdExpect.EU_FS_UPPER)
			{
				result = AdExpect.EU_FS_UPPER;
			}
			else if (num2 < AdExpect.EU_UNDER || num2 < AdExpect.EU_FS_UNDER)
			{
				result = AdExpect.EU_FS_UNDER;
			}
			else
			{
				result = num2;
			}
			return result;
		}
	}
}
