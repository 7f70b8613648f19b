/*
 * Saved-search operations over a data-access manager: listing searches (all, or one user's),
 * reading one by ID, and inserting, updating and deleting. The manager comes either from a DbConn
 * connection, from an existing transaction, or is passed in directly. List and read results are
 * wrapped as Search.Search objects, and a null from the data layer stays null. Writes pass the
 * wrapped X_Search record through to the data layer and return its bool result.
 */
using System;
using System.Collections.Generic;

using MeltaRex.Domain.Transactions;
using MeltaRex.DataInterface.Managers;

using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Search;
using MeltaRex.Domain.InvalidValue;

using MeltaRex.DataInterface.Objects;



namespace MeltaRex.Domain.Managers
{
    public class BLSearchManager
    {
        #region Private Fields

        private readonly BLFactory _Factory;
        private readonly IDAManager _IO_Manager;

        #endregion Private Fields


        #region Constructors 

        /// <summary>
        /// Creates a new data-access manager from the connection's factory and connection string.
        /// </summary>
        public BLSearchManager(DbConn conn)
        {
            _Factory = conn.Factory;
            _IO_Manager = _Factory.Create_Instance_IDA_IO_Manager(conn.GetConnectionString());
        }

        /// <summary>
        /// Takes both dependencies as given and creates nothing.
        /// </summary>
        internal BLSearchManager(BLFactory factory, IDAManager ioManager)
        {
            _Factory = factory;
            _IO_Manager = ioManager;
        }

        public BLSearchManager(Transaction transaction)
        {
            _Factory = transaction.Factory;

            // Reuses the transaction's own manager, so searches run through the same data-access
            // instance as the rest of that transaction.
            _IO_Manager = transaction.IO_Manager;
        }

        

     #endregion // Constructors

        #region Select

        // UI List only - no child nodes populated.
        public List<Search.Search> Select_Search_List()
        {
            List<IDASearch> sList = _IO_Manager.Select_Search_List();
            if (sList == null)
            {
                return null;
            }

            List<Search.Search> sList2 = new List<Search.Search>();
            foreach (IDASearch s in sList)
                sList2.Add(new Search.Search(s));

            return sList2;
        }

        // UI List only - no child nodes populated.
        public List<Search.Search> Select_Search_List_ByUserID(int userID)
        {
            List<IDASearch> sList = _IO_Manager.Select_Search_List_ByUserID(userID);
            if (sList == null)
            {
                return null;
            }

            List<Search.Search> sList2 = new List<Search.Search>();
            foreach (IDASearch s in sList)
                sList2.Add(new Search.Search(s));

            return sList2;
        }

        #endregion Select

        #region Read

        public Search.Search Read_Search_ByID(int SearchID)
        {
            // The int ID is widened and checked with the Int64 validator; an invalid ID returns
            // null without querying.
            if (!InvalidValueConsts.IsValid_ID_Int64(SearchID))
                return null;

            IDASearch nSearch = _IO_Manager.Read_Search_ByID(SearchID);
            if (nSearch == null)
                return null;

            Search.Search Search = new Search.Search(nSearch);
            // A loaded search that fails IsValid_Read is returned as null, just like a missing
            // one.
            if (Search.IsValid_Read)
                return Search;

            return null;
        }

        #endregion Read

        #region Insert/Update/Delete

        public bool Insert_Search(Search.Search Search)
        {
            // Invalid searches throw instead of returning false; false comes only from the data
            // layer.
            if (!Search.IsValid_Insert)
                throw new Exception("Search.IsValid_Insert");

            
            return _IO_Manager.Insert_Search(Search.X_Search);
        }


        public bool Update_Search(Search.Search Search)
        {
            // No validation here; the record goes straight to the data layer.
            return _IO_Manager.Update_Search(Search.X_Search);
        }


        public bool Delete_Search(int SearchID)
        {
            // An invalid ID throws rather than returning false.
            if (!InvalidValueConsts.IsValid_ID_Int64(SearchID))
                throw new Exception("IsValid_ID_Int64(SearchID)");

            return _IO_Manager.Delete_Search(SearchID);
        }
   
        #endregion Insert/Update/Delete

    }
}
