/*
 * Treats the low 16 bits of a count as digital input states and returns them either as a number or
 * as sixteen 'H'/'L' characters with bit 0 first; no range check is made, and both forms return
 * true.
 */
using System;

namespace GLSampleProgram
{
    public class ConvertLogic : ConvertDc
    {

        public override bool Exec(long ad, out double d)
        {
            ad &= 0xFFFF;
            d = ad;
            return true;
        }

        public override bool Exec(long ad, out String s)
        {
            s = "";                                                     // 初期化
            ad &= 0xFFFF;

            // Example: 0x0005 gives "HLHLLLLLLLLLLLLL".
            for (int i = 0; i < 16; i++)
            {
                if ((ad & 0x0001) == 0)
                {
                    s += "L";
                }
                else
                {
                    s += "H";
                }
                ad >>= 1;
            }
            return true;
        }
    }
}
