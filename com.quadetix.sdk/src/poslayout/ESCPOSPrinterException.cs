/*
 * Carries an integer result code from the printer layer, and formats that code as its message.
 * Every constructor is private, so CreateInstance is the only way to build one. It returns null
 * for 0 and for a small set of codes that it only traces, and for any other code it returns an
 * exception for the caller to throw.
 */
using System;
using System.Diagnostics;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>ESCPOSPrinterException 例外クラス</summary>
	[Serializable]
		internal sealed class ESCPOSPrinterException : Exception
	{
        /// <summary>エラーコードを取得する</summary>
        public int Result { get; private set; }
		/// <summary>パラメータなしのコンストラクタです。</summary>
		private ESCPOSPrinterException()
		{
		}

        /// <summary>指定した文字列を Message プロパティに設定して、新しいインスタンスを初期化します。</summary>
        /// <param name="message">エラーを説明するメッセージ。</param>
		private ESCPOSPrinterException(string message) : base(message)
		{
		}

        /// <summary>指定したエラー メッセージと、この例外の原因となった内部例外への参照を説明します。 </summary>
        /// <param name="message">エラーを説明するメッセージ。</param>
        /// <param name="inner">内部例外</param>
		private ESCPOSPrinterException(string message, Exception inner) : base(message, inner)
		{
		}

        /// <summary>指定したエラーコードで、新しいインスタンスを初期化します。</summary>
        /// <param name="result">エラーコード。</param>
        private ESCPOSPrinterException(int result)
		{
            this.Result = result;
		}

        /// <summary>指定したERRORからインスタンスを初期化します。</summary>
        /// <param name="result">エラーコード。</param>
        /// <returns></returns>
		public static ESCPOSPrinterException CreateInstance(int result)
		{
			ESCPOSPrinterException ret = null;
			switch(result)
			{
                // For these codes an exception is built and caught on the spot only so its Message
                // is traced, and the caller gets null.
                case 1101:
                case 1103:
                case 1203:
                case 1204:

                    try
					{
                        throw new ESCPOSPrinterException(result);
					}
					catch(ESCPOSPrinterException e)
					{
						Trace.WriteLine(e.Message);
					}
					break;
                // 0 needs no exception, so null is returned.
                case 0:
					break;
				default:
                    // The instance is returned, not thrown; throwing it is left to the caller.
                    ret = new ESCPOSPrinterException(result);
					break;
			}
			return ret;
		}

        /// <summary>エラーメッセージを取得する</summary>
        /// <returns>エラーメッセージ</returns>
        public override string Message
		{
			get
			{
				// The message always comes from Result, so any text passed to a base constructor
				// is not shown.
				return string.Format("ESCPOSPrinter returned an error: {0}", Result);
			}
		}
    }
}
