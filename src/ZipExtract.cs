/*
 * Extracts a zip archive into Program.TMP_DIR\sFolder, decoding entry names as UTF-8 without a
 * BOM, and deletes the extracted folder when disposed.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace PublicExpense
{
    public class ZipExtract : IDisposable
    {
        public string FolderPath;
        public Encoding enc = new UTF8Encoding(false);

        /// <param name="sZipFile"></param>
        /// <param name="sFolder"></param>
        /// <exception cref="Exception"></exception>
        public ZipExtract(string sZipFile, string sFolder)
        {
            FolderPath = "";

            try
            {
                if (File.Exists(sZipFile))
                {
                    string folder_path = Path.Combine(Program.TMP_DIR, sFolder);
                    // この展開で作るフォルダは先に設定し、展開に失敗したら catch で消す
                    if (!Directory.Exists(folder_path)) FolderPath = folder_path;
                    ZipFile.ExtractToDirectory(sZipFile, folder_path, enc);

                    FolderPath = folder_path;
                }
            }
            catch (Exception ex)
            {
                Dispose();
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(FolderPath))
            {
                Directory.Delete(FolderPath, true);

            }
        }
    }
}
