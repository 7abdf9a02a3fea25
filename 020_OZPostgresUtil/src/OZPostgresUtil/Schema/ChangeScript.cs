namespace OZPostgresUtil.Schema {

    /// <summary>
    /// Its position in ChangeScripts sets its version number, so entries must never be reordered or
    /// removed once applied.
    /// </summary>
    public struct ChangeScript {

        /// <summary>
        /// Comment message for the change script.
        /// </summary>
        public string Comment;

        /// <summary>
        /// An array with SQL commands to change database to one version higher.
        /// </summary>
        public string [] Scripts;
    }
}
