namespace LmDump
{
    /// <summary>
    /// Hexファイル生成クラスのファクトリを表すクラス
    /// </summary>
    class HexFileFactory : LmFileFactory
    {
        /// <summary>
        /// HexFileFactoryクラスの新しいインスタンスを初期化する
        /// </summary>
        public HexFileFactory() {}

        /// <summary>
        /// Hexファイルを生成する（LmFileFactoryメソッドの実装）
        /// </summary>
        /// <param name="fileName">LMファイル名</param>
        /// <returns>LmFileインスタンス</returns>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        public override LmFile GenerateLmFile(string fileName)
        {
            // Reading happens in the HexFile constructor, so the returned object is already fully
            // parsed.
            return new HexFile(fileName);
        }
    }
}
