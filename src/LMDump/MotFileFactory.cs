namespace LmDump
{
    /// <summary>
    /// Motファイル生成クラスのファクトリを表すクラス
    /// </summary>
    class MotFileFactory : LmFileFactory
    {
        /// <summary>
        /// MotFileFactoryクラスの新しいインスタンスを初期化する
        /// </summary>
        public MotFileFactory() {}

        /// <summary>
        /// Motファイルを生成する（LmFileFactoryメソッドの実装）
        /// </summary>
        /// <param name="fileName">LMファイル名</param>
        /// <returns>LmFileインスタンス</returns>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        public override LmFile GenerateLmFile(string fileName)
        {
            // Reading happens in the MotFile constructor, so the returned object is already fully
            // parsed.
            return new MotFile(fileName);
        }
    }
}
