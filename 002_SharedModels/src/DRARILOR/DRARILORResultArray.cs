/*
 * Declares the DRARILORError codes and a list-valued result envelope that adds paging counters to
 * the base error and message. Every createOk overload funnels into the five-argument one, which
 * fills in page, totalRecords, itemsPerPage and totalPages from the list when they are not given.
 * The error factories go through create instead and keep the constructor's zero counters.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SharedModels.DRARILOR
{
    /***
	 * ENUMERATO: DESCRIVE I POSSIBILI TIPI DI ERRORE CHE PUÒ RESTITUIRE MLogic
	 */

    [DataContract]
    public enum DRARILORError
    {
        /// <summary>
        /// Values are set explicitly (0, 1, 2, 99, 1000), so reordering the members keeps their
        /// numbers. EnumMember makes the member name the serialized value.
        /// </summary>
        [EnumMember] OK = 0, //Non ci sono errori
        [EnumMember] Error = 1, //Errore generico
        [EnumMember] InvalidParameters = 2, //Errore valore parametrican errato
        [EnumMember] Exception = 99, //Errore di eccezione pura
        [EnumMember] ConnectionLost = 1000 //Errore utilizzato da MLogicClient, se il server non risponde nel tempo definito, in fase di implementazione
    };

    [DataContract]
    public class DRARILORResultArray<T> : DRARILORResultBase
    {
        [DataMember]
        public List<T> data { get; set; }
        [DataMember]
        public int page { get; set; }
        [DataMember]
        public int itemsPerPage { get; set; }
        [DataMember]
        public int totalRecords { get; set; }
        [DataMember]
        public int totalPages { get; set; }


        /// <summary>
        /// Starts every counter at 0 and data at null. A result from an error factory therefore
        /// reports page 0, while any createOk result reports at least page 1.
        /// </summary>
        public DRARILORResultArray()
        {
            this.data = null;
            this.page = 0;
            this.itemsPerPage = 0;
            this.totalRecords = 0;
            this.totalPages = 0;
        }

        /**
        * Creazione Result generici
        */
        public static DRARILORResultArray<T> create(DRARILORError error)
        {
            DRARILORResultArray<T> result = new DRARILORResultArray<T>();
            result.error = error;
            result.message = String.Empty;
            return result;
        }

        public static DRARILORResultArray<T> create(DRARILORError error, String message)
        {
            DRARILORResultArray<T> result = new DRARILORResultArray<T>();
            result.error = error;
            result.message = message;
            return result;
        }


        public static DRARILORResultArray<T> create(DRARILORError error, String message, List<T> data)
        {
            DRARILORResultArray<T> result = new DRARILORResultArray<T>();
            result.error = error;
            result.message = message;
            result.data = data;
            return result;
        }

        /**
         * Creazione Result Ok
         */
        public static DRARILORResultArray<T> createOk()
        {
            // Passes zeros for every counter so the five-argument overload derives them. With null
            // data this gives page 1 and 0 for every other counter.
            return DRARILORResultArray<T>.createOk(String.Empty, null, 0, 0, 0);
        }
        public static DRARILORResultArray<T> createOk(String message)
        {
            return DRARILORResultArray<T>.createOk(message, null, 0, 0, 0);
        }
        public static DRARILORResultArray<T> createOk(List<T> data)
        {
            return DRARILORResultArray<T>.createOk(String.Empty, data, 0, 0, 0);
        }
        public static DRARILORResultArray<T> createOk(String message, List<T> data)
        {
            return DRARILORResultArray<T>.createOk(message, data, 0, 0, 0);
        }
        public static DRARILORResultArray<T> createOk(List<T> data, int page, int itemsPerPage, int totalRecords)
        {
            return DRARILORResultArray<T>.createOk(String.Empty, data, page, itemsPerPage, totalRecords);
        }
        public static DRARILORResultArray<T> createOk(String message, List<T> data, int page, int itemsPerPage, int totalRecords)
        {
            DRARILORResultArray<T> result = DRARILORResultArray<T>.create(DRARILORError.OK, message, data);
            // Any page of 0 or below becomes 1.
            result.page = (page <= 0) ? 1 : page;
            // A count of 0 or below is replaced by data.Count when data exists. With null data the
            // given value is kept, even a negative one.
            result.totalRecords = (totalRecords <= 0 && data != null) ? data.Count : totalRecords;
            // Same rule as totalRecords: with a non-null list, 0 or below falls back to the list
            // size.
            result.itemsPerPage = (itemsPerPage <= 0 && data != null) ? data.Count : itemsPerPage;
            // Must follow the two lines above because it reads the adjusted result.itemsPerPage.
            // Dividing in decimal lets Ceiling see the fraction: 25 records at 10 per page gives
            // 2.5, rounded up to 3. A list of 7 with no counters gives itemsPerPage 7,
            // totalRecords 7 and 1 page. An empty list gives itemsPerPage 0 and so 0 pages.
            result.totalPages = (result.itemsPerPage > 0) ? (int)Math.Ceiling((decimal)result.totalRecords / result.itemsPerPage) : 0;
            return result;
        }
        /**
        * Creazione Result Invalid Parameters
        */
        public static DRARILORResultArray<T> createInvalidParameter()
        {
            return DRARILORResultArray<T>.create(DRARILORError.InvalidParameters);
        }

        public static DRARILORResultArray<T> createInvalidParameter(string message)
        {
            return DRARILORResultArray<T>.create(DRARILORError.InvalidParameters, message);
        }



        /**
        * Creazione Result Error
        */

        public static DRARILORResultArray<T> createError()
        {
            return DRARILORResultArray<T>.create(DRARILORError.Error);
        }
        public static DRARILORResultArray<T> createError(string message)
        {
            return DRARILORResultArray<T>.create(DRARILORError.Error, message);
        }

        /**
         * Creazione Result Exception
         */

        public static DRARILORResultArray<T> createException()
        {
            return DRARILORResultArray<T>.create(DRARILORError.Exception);
        }
        public static DRARILORResultArray<T> createException(Exception ex)
        {
            // The message is the full ex.ToString() text; a null ex makes the call throw.
            return DRARILORResultArray<T>.create(DRARILORError.Exception, ex.ToString());
        }


        /**
         * Creazione result connection lost
         */

        public static DRARILORResultArray<T> createConnectionLost()
        {
            return DRARILORResultArray<T>.create(DRARILORError.ConnectionLost);
        }

        public static DRARILORResultArray<T> createConnectionLost(string message)
        {
            return DRARILORResultArray<T>.create(DRARILORError.ConnectionLost, message);
        }
    }
}
