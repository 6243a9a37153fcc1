using System;

namespace LmDump
{
    /// <summary>
    /// アプリケーションの処理中に発生した例外
    /// </summary>
    class LmDumpException : Exception
    {
        /// <summary>
        /// LmDumpExceptionクラスの新しいインスタンスを初期化する
        /// </summary>
        public LmDumpException() : base() { }

        /// <summary>
        /// 特定のエラーメッセージを持つ新しいインスタンスを初期化する
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public LmDumpException(string msg) : base(msg) { }
    }

    /// <summary>
    /// アプリケーションの内部処理において許容外の動作をした場合の例外
    /// </summary>
    class LmDumpNotAvailableException : LmDumpException
    {
        /// <summary>
        /// 特定のエラーメッセージを持つ新しいインスタンスを初期化する
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public LmDumpNotAvailableException(string msg) : base(msg) { }
    }

    /// <summary>
    /// LMファイルの生成に失敗した場合の例外
    /// </summary>
    class LmDumpGenerateException : LmDumpException
    {
        /// <summary>
        /// 特定のエラーメッセージを持つ新しいインスタンスを初期化する
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public LmDumpGenerateException(string msg) : base(msg) { }
    }
    
    /// <summary>
    /// LMファイルの機能がサポートされていない場合の例外
    /// </summary>
    class LmDumpNotSupportedException : LmDumpException
    {
        /// <summary>
        /// LmDumpNotSupportedExceptionクラスの新しいインスタンスを初期化する
        /// </summary>
        public LmDumpNotSupportedException() : base() { }
        
        /// <summary>
        /// 特定のエラーメッセージを持つ新しいインスタンスを初期化する
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public LmDumpNotSupportedException(string msg) : base(msg) { }
    }
    
    /// <summary>
    /// LMファイルのフォーマットが誤っている場合の例外
    /// </summary>
    class LmDumpInvalidFormatException : LmDumpException
    {
        /// <summary>
        /// 特定のエラーメッセージを持つ新しいインスタンスを初期化する
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public LmDumpInvalidFormatException(string msg) : base(msg) { }
    }

    /// <summary>
    /// アプリケーションの例外
    /// </summary>
    class LmDumpApplicationErrorException : LmDumpException
    {
        /// <summary>
        /// 特定のエラーメッセージを持つ新しいインスタンスを初期化する
        /// </summary>
        /// <param name="msg">エラーメッセージ</param>
        public LmDumpApplicationErrorException(string msg) : base(msg) { }
    }
}
