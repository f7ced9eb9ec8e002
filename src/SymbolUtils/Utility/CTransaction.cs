namespace Welvidor.SymbolUtils.Utility
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// A Revit transaction on the family document.
    /// </summary>
    internal class CTransaction
    {
        private Transaction m_transaction;

        public CTransaction(Document document, string name)
        {
            m_transaction = new Transaction(document, name);
        }

        public bool start()
        {
            return m_transaction.Start() == TransactionStatus.Started;
        }

        /// <summary>
        /// True when the transaction committed.
        /// </summary>
        public bool commit()
        {
            return m_transaction.Commit() == TransactionStatus.Committed;
        }

        /// <summary>
        /// Rolls back a started transaction and leaves one never started alone. Always false, so
        /// that a create method that rolls back reports failure.
        /// </summary>
        public bool rollBack()
        {
            if (m_transaction.GetStatus() == TransactionStatus.Started)
            {
                m_transaction.RollBack();
            }
            return false;
        }
    }
}
