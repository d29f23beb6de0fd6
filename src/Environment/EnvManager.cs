/*
 * Holds one process-wide EnvManager that carries the registry settings and the proxy settings-file
 * settings for the rest of the program to share. GetInstance creates it lazily under a lock. Both
 * properties start null, and a caller must assign them, because nothing here reads the registry or
 * the file.
 */
namespace Fenrobex.Crpki.Remote.Sign.Management.Environment
{
    /// <summary>
    /// 設定情報管理クラス
    /// </summary>
    public class EnvManager
    {
        #region フィールド

        /// <summary>
        /// Singltonインスタンス
        /// </summary>
        private static volatile EnvManager instance = null;

        /// <summary>
        /// Lock用
        /// </summary>
        private static object syncRoot = new object();

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// レジストリ設定
        /// </summary>
        public RegistryEnv RegistryEnv { get; set; }

        /// <summary>
        /// プロキシ設定ファイル
        /// </summary>
        public SettingFileEnv SettingFileEnv { get; set; }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// Singltonインスタンスを返す
        /// </summary>
        /// <returns>Singltonインスタンス</returns>
        public static EnvManager GetInstance()
        {
            // シングルトンパターンに従ってインスタンス生成
            if (instance != null)
            {
                // volatile guarantees that a non-null instance seen here is fully constructed, so
                // later calls can return it without taking the lock.
                return instance;
            }
            lock (syncRoot)
            {
                // Checked again inside the lock because two threads can both pass the first test;
                // only the first one to enter creates the object.
                if (instance == null)
                {
                    instance = new EnvManager();
                }
            }

            return instance;
        }
        #endregion メソッド
    }
}
