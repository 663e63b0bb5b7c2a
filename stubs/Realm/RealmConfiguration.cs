// Stand-in for Realm (Realms.RealmConfiguration): names the file a realm keeps its objects in.
namespace Realms
{
    public class RealmConfiguration
    {
        /// <param name="optionalPath">A file name or path; a relative one is taken in the app's data folder (where the app's
        /// files live on a phone): the one the APP_DATA_DIRECTORY environment variable names, else the local application
        /// data folder (the personal folder may be unset on a desktop).</param>
        public RealmConfiguration(string optionalPath = null)
        {
            var folder = Environment.GetEnvironmentVariable("APP_DATA_DIRECTORY");
            DatabasePath = Path.Combine(string.IsNullOrWhiteSpace(folder) ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create) : folder, optionalPath ?? "default.realm");
        }

        public string DatabasePath { get; }

        /// <summary>
        /// Kept for a schema change; the stand-in's schema version never changes, so it is not called.
        /// </summary>
        public MigrationCallbackDelegate MigrationCallback { get; set; }

        public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);
    }

    public class Migration
    {
        internal Migration()
        {
        }
    }
}
