/*
 * Overrides the base setup step: input that AdExpect.CheckExpectValAd flags is not converted, and
 * any other input goes through tempConvert.Convert with the thermocouple code and unit flag.
 */
using System;

using AldenorDevIo;

using TempConvert_Net;

namespace GLSampleProgram
{
   public class ConvertTempGL980_2000 : ConvertTemp
   {
		/// <summary>
      /// 熱電対温度⇔抵抗⇔熱電対起電力⇔測温抵抗体温度相互変換対応
      /// </summary>
      /// <param name="adi">変換前内部単位数値</param>
    	/// <param name="tccode">熱電対種類</param>
    	/// <param name="iscels">true:摂氏 , false:華氏</param>
		/// <param name="ado">変換後内部単位数値</param>
		/// <returns>正常終了：true</returns>
      public override bool Setup(long adi, TcCode tccode, bool iscels, out long ado)
      {
         if (AdExpect.CheckExpectValAd(adi))
         {
            // Flagged input gives 32766 with false, so callers must check the result before using
            // ado.
            ado = 32766L;
            return false;
         }
         ado = tempConvert.Convert((int)adi, tccode.Code, iscels ? 1 : 0);
         return true;
      }
   }
}
