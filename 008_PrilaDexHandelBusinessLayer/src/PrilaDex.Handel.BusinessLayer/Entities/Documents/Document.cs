namespace PrilaDex.Handel.BusinessLayer.Entities.Documents
{
    /// <summary>
    /// Abstract base for document entities. Id has a private setter, so outside code cannot assign
    /// it through the property. Every other property is a plain auto-property with no checks. Info
    /// is therefore not held to the 0–2 range described above, Kind and Catalog may stay null, and
    /// DocumentNumber is not kept in step with NumerationShortcut or NumberInNumeration.
    /// </summary>
    public abstract class Document
    {
        #region Properties
        /// <summary>
        ///     Pobiera lub ustawia identyfikator dokumentu
        /// </summary>
        /// <value>Identyfikator dokumentu</value>
        public int Id { get; private set; }

        /// <summary>
        ///     Pobiera lub ustawia status dokumentu – czy dokument jest nadrzędny.
        /// </summary>
        /// <value>Status dokumentu – czy dokument jest nadrzędny.</value>
        public bool IsActive { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia znaczniki dokumentu.
        /// </summary>
        /// <value>Znaczniki dokumentu.</value>
        public short Flag { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia typ podrzędny dokumentu.
        /// </summary>
        /// <value>Typ podrzędny dokumentu.</value>
        public short SubType { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia znacznik dokumentu.
        /// </summary>
        /// <value>Znacznik dokumentu.</value>
        public short Tag { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia identyfikator rodzaju dokumentu.
        /// </summary>
        /// <value>Identyfikator rodzaju dokumentu.</value>
        public int? Kind { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia identyfikator kartoteki obsługiwanej przez dokument.
        /// </summary>
        /// <value>Identyfikator kartoteki obsługiwanej przez dokument.</value>
        public int? Catalog { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia stan wydruku dokumentu : 0 - dokument nie zdefiniowany,
        ///     1 - dokument zdefiniowany, ale nie wydrukowany, 2 - dokument wydrukowany.
        /// </summary>
        /// <value>Stan wydruku dokumentu.</value>
        public short Info { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia numer dokumentu.
        /// </summary>
        /// <value>Numer dokumentu.</value>
        public string DocumentNumber { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia skrót numeracji dokumentu.
        /// </summary>
        /// <value>Skrót numeracji dokumentu.</value>
        public string NumerationShortcut { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia numer w numeracji.
        /// </summary>
        /// <value>Numer w numeracji.</value>
        public int NumberInNumeration { get; set; }

        /// <summary>
        ///     Pobiera lub ustawia okres dokumentu.
        /// </summary>
        /// <value>Okres dokumentu.</value>
        public short Period { get; set; }

        #endregion
    }
}
