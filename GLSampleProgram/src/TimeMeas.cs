using System;
namespace GLSampleProgram
{
	/// <summary>
	/// 経過時間表示用クラス
	/// </summary>
	public class TimeMeas
    {
		/// <summary>
		/// 開始時刻
		/// </summary>
		private DateTime start;

		/// <summary>
		/// 現在時刻
		/// </summary>
		private DateTime lap;

		/// <summary>
		/// 計測開始
		/// </summary>
        public void Start()
        {
			// DateTime.Now follows the wall clock, so a clock change during a measurement changes
			// the elapsed time.
			start = DateTime.Now;
		}

		/// <summary>
		/// 現在の経過時間を計測
		/// </summary>
		public void Lap()
        {
			lap = DateTime.Now;
        }

		/// <summary>
		/// 経過時間取得
		/// </summary>
		/// <returns></returns>
		public TimeSpan GetElapsedTime()
        {
			//現在 - 開始 = 過ぎた時間
			var elapsedTime = this.lap - this.start;
			return elapsedTime;
        }

		/// <summary>
		/// 経過時間取得(文字列型)
		/// </summary>
		/// <returns></returns>
		public string GetElapsedTimeStr()
        {
			// 時間差を取得
			var elapsedTime = GetElapsedTime();

			// 文字列化
			var elapsedTimeStr = elapsedTime.ToString(@"hh\:mm\:ss");
			return elapsedTimeStr;
        }

		/// <summary>
		/// 残り時間取得
		/// </summary>
		/// <param name="elapsed"></param>
		/// <param name="remain"></param>
		/// <returns></returns>
		public TimeSpan GetRemainTime(uint elapsed, uint remain)
        {
			// 時間差を計算
			var diffTime = GetElapsedTime();

			// Nothing done yet gives no estimate.
			if (elapsed == 0)
				return TimeSpan.Zero;

			//残りの時間 = 経過時間 * 残りの量 / 経過量
			int tmp = (int)((diffTime.TotalSeconds * remain) / elapsed);
			var remainTime = new TimeSpan(0, 0, tmp);

			return remainTime;
		}

		/// <summary>
		/// 残り時間(文字列型)
		/// </summary>
		/// <param name="progress"></param>
		/// <param name="remain"></param>
		/// <returns></returns>
		public string GetRemainTimeStr(uint progress, uint remain)
		{
			var remainTime = GetRemainTime(progress, remain);
			var remainTimeStr = remainTime.ToString();

			return remainTimeStr;
		}
	}
}
