/*
 * Picks a reader for an input file by trying each factory in turn and returning the first non-null
 * result. Files with a .txt extension are rejected before any factory runs, and a missing file or
 * a file no factory accepts ends in an exception.
 */
namespace LmDump
{
using System;
using System.IO;

/// <summary>
/// LMバイナリーファイル情報のインスタンスを生成します。
/// </summary>
internal static class LmFileGenerator
{
    /// <summary>
    /// The order matters, because a file is offered to the factories in this order and the first
    /// match wins.
    /// </summary>
    private static LmFileFactory[] m_Factories = new LmFileFactory[]
    {
        new MotFileFactory(),
        new HexFileFactory(),
    };

    /// <summary>
    /// LMバイナリーファイル情報のインスタンスを生成し、初期化します。
    /// </summary>
    /// <param name="fileName">A value of System.String.</param>
    public static LmFile Generate(string fileName)
    {
        // The comparison ignores case, so "A.TXT" is rejected too.
        if (Path.GetExtension(fileName).ToLower() == ".txt")
        {
            throw new LmDumpNotSupportedException("未対応のファイル形式です。" +
                                                    Environment.NewLine +
                                                    fileName);
        }

        foreach (LmFileFactory factory in m_Factories)
        {
            if (File.Exists(fileName) == false)
            {
                // ファイルが存在しない場合は中断
                throw new LmDumpGenerateException("入力ファイルが見つかりません。" +
                                                        Environment.NewLine +
                                                        fileName);
            }

            LmFile file = factory.Generate(fileName);
            // A null result means this factory does not recognise the file, so the next one is
            // tried.
            if (file != null)
            {
                return file;
            }
        }

        throw new LmDumpNotSupportedException("未対応のファイル形式です。" +
                                                Environment.NewLine +
                                                fileName);
    }
}

} // end of "namespace LmDump"
