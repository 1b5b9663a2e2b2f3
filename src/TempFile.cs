/*
 * Gives each copy its own GUID-named folder under Program.TMP_DIR, so files with the same name
 * never collide. Callers read the copy's location from the public path field.
 */
using System;
using System.IO;

namespace PublicExpense
{
    /**
     * --------------Class TempFile---------------
      Override処理中のファイルを保持するためのクラス
      作成時に引数のファイルを一時ディレクトリにコピーを作成し，
      削除時にコピーしたファイルを削除する．
      プロパティからコピーしたファイルの場所を取得できる．
       ------------------------------------------
    */
    public class TempFile : IDisposable
    {
        /// <summary>
        /// ファイルパス
        /// </summary>
        public string path;

        /// <param name="sMotoFile"></param>
        /// <exception cref="Exception"></exception>
        public TempFile(string sMotoFile)
        {
            // path stays empty when the source file does not exist, and Dispose then does nothing.
            path = "";

            try
            {
                if (File.Exists(sMotoFile))
                {
                    // 同じ名前の別のファイルと重ならないよう、コピーごとのフォルダに同じ名前でコピーする
                    path = Path.Combine(Program.TMP_DIR, Guid.NewGuid().ToString("N"), Path.GetFileName(sMotoFile));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.Copy(sMotoFile, path, true);
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message, so the original
                // exception type and stack trace are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // コピーとそのフォルダを削除する
            if (File.Exists(path))
            {
                // Removes the GUID folder with everything in it, not just the copy.
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }
    }
}
