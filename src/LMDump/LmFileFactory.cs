namespace LmDump
{
    /// <summary>
    /// LMファイル生成クラスのファクトリを表すクラス
    /// </summary>
    class LmFileFactory
    {
        /// <summary>
        /// LmFileFactoryクラスの新しいインスタンスを初期化する
        /// </summary>
        public LmFileFactory() {}

        /// <summary>
        /// LMファイルを生成する
        /// </summary>
        /// <param name="fileName">LMファイル名</param>
        /// <returns>LmFileインスタンス</returns>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        public LmFile Generate(string fileName)
        {
            // An unsupported file gives null instead of an exception; other exceptions from the
            // subclass reach the caller.
            LmFile lmFile = null;
            try
            {
                lmFile = GenerateLmFile(fileName);
            }
            catch (LmDumpNotSupportedException)
            {
                return null;
            }

            return lmFile;
        }

        /// <summary>
        /// LMファイルを生成する（サブクラスで実装する）
        /// </summary>
        /// <param name="fileName">LMファイル名</param>
        /// <returns>LmFileインスタンス</returns>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        public virtual LmFile GenerateLmFile(string fileName)
        {
            // Subclasses must override this; the base class has no format to read.
            throw new LmDumpGenerateException("仮想関数が呼び出されました");
        }
    }
}
