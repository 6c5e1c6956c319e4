namespace Forte.Modules.Administration.FKF {
    using System;
    using System.Data;

    /// <summary>
    /// Typowany DataSet definicji praw modułu FKF: definicje praw (defPrawa), wzorce praw (wzorcePraw)
    /// i prawa wzorców (prawaWzorca).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FKF_DS : DataSet {
        public FKF_DS() {
            DataSetName = "FKF_DS";
            defPrawa = new defPrawaDataTable();
            wzorcePraw = new wzorcePrawDataTable();
            prawaWzorca = new prawaWzorcaDataTable();
            Tables.Add(defPrawa);
            Tables.Add(wzorcePraw);
            Tables.Add(prawaWzorca);
        }

        public defPrawaDataTable defPrawa { get; }

        public wzorcePrawDataTable wzorcePraw { get; }

        public prawaWzorcaDataTable prawaWzorca { get; }

        [Serializable]
        public partial class defPrawaDataTable : DataTable {
            public defPrawaDataTable() : base("defPrawa") {
                idColumn = Columns.Add("id", typeof(int));
                kodColumn = Columns.Add("kod", typeof(string));
                parentIdColumn = Columns.Add("parentId", typeof(int));
                nazwaColumn = Columns.Add("nazwa", typeof(string));
                opisColumn = Columns.Add("opis", typeof(string));
                kolejnoscColumn = Columns.Add("kolejnosc", typeof(int));
                idColumn.AllowDBNull = false;
                PrimaryKey = new DataColumn[] { idColumn };
            }

            public DataColumn idColumn { get; }

            public DataColumn kodColumn { get; }

            public DataColumn parentIdColumn { get; }

            public DataColumn nazwaColumn { get; }

            public DataColumn opisColumn { get; }

            public DataColumn kolejnoscColumn { get; }
        }

        [Serializable]
        public partial class wzorcePrawDataTable : DataTable {
            public wzorcePrawDataTable() : base("wzorcePraw") {
                idColumn = Columns.Add("id", typeof(int));
                nazwaColumn = Columns.Add("nazwa", typeof(string));
                opisColumn = Columns.Add("opis", typeof(string));
                idColumn.AllowDBNull = false;
                PrimaryKey = new DataColumn[] { idColumn };
            }

            public DataColumn idColumn { get; }

            public DataColumn nazwaColumn { get; }

            public DataColumn opisColumn { get; }
        }

        [Serializable]
        public partial class prawaWzorcaDataTable : DataTable {
            public prawaWzorcaDataTable() : base("prawaWzorca") {
                prawoIdColumn = Columns.Add("prawoId", typeof(int));
                wzorzecIdColumn = Columns.Add("wzorzecId", typeof(int));
                PrimaryKey = new DataColumn[] { prawoIdColumn, wzorzecIdColumn };
            }

            public DataColumn prawoIdColumn { get; }

            public DataColumn wzorzecIdColumn { get; }
        }
    }
}
