namespace PrilaDex.HandelBusinessLayer.Enums
{
    /// <summary>
    /// Stan dokuemntu wyliczenie dotyczące dokumentów z działu 3.0 FKB.
    /// </summary>
    public enum DocumentStatusEnum : int
    {
        /// <summary>
        /// W przygotowaniu = Robocze
        /// </summary>
        W_przygotowaniu = 0,
        /// <summary>
        /// Zlecone = Zatwierdzone
        /// </summary>
        Zlecone = 1,
        /// <summary>
        /// Anulowane = Archwialne
        /// </summary>
        Anulowane = 2
    }
}
