/*
 * Generic result envelope built through static factories. Each factory stamps a DRARILORError code
 * and a message onto a new instance and can attach a payload of type T. error and message come
 * from DRARILORResultBase; only data is declared here. Every named factory forwards to one of the
 * three create overloads, so changing how create fills a result changes every factory.
 */
using System;
using System.Runtime.Serialization;

namespace SharedModels.DRARILOR {
    [DataContract]
    public class DRARILORResult<T> : DRARILORResultBase {
        /// <summary>
        /// Every factory that takes no data argument leaves this at default(T), so a reference type
        /// stays null and a value type holds its zero value.
        /// </summary>
        [DataMember]
        public T data { get; set; }        

        /**
        * Creazione Result generici
        */
        public static DRARILORResult<T> create(DRARILORError error) {
            // message is set to String.Empty rather than left null, so callers can read it on this
            // path without a null check.
            DRARILORResult<T> result = new DRARILORResult<T>();
            result.error = error;
            result.message = String.Empty;
            return result;
        }

        /// <summary>
        /// Passes message through unchanged, so a null argument gives a null message.
        /// </summary>
        public static DRARILORResult<T> create(DRARILORError error, String message) {
            DRARILORResult<T> result = new DRARILORResult<T>();
            result.error = error;
            result.message = message;
            return result;
        }

        public static DRARILORResult<T> create(DRARILORError error, String message, T data) {
            DRARILORResult<T> result = new DRARILORResult<T>();
            result.error = error;
            result.message = message;
            result.data = data;
            return result;
        }

        /**
         * Creazione Result Ok
         */
        public static DRARILORResult<T> createOk() {
            return DRARILORResult<T>.create(DRARILORError.OK);
        }
        /// <summary>
        /// For DRARILORResult&lt;string&gt;, createOk("x") binds to this overload rather than
        /// createOk(T), because String is more specific than T. The text becomes message and data
        /// stays null. Use createOk(String.Empty, value) to set data.
        /// </summary>
        public static DRARILORResult<T> createOk(String message) {
            return DRARILORResult<T>.create(DRARILORError.OK, message);
        }
        public static DRARILORResult<T> createOk(T data) {
            // Data-only results use String.Empty as the message, the same as the no-argument
            // create.
            return DRARILORResult<T>.create(DRARILORError.OK, String.Empty, data);
        }
        public static DRARILORResult<T> createOk(String message, T data) {
            return DRARILORResult<T>.create(DRARILORError.OK, message, data);
        }
        /**
        * Creazione Result Invalid Parameters
        */
        public static DRARILORResult<T> createInvalidParameter() {
            return DRARILORResult<T>.create(DRARILORError.InvalidParameters);
        }

        public static DRARILORResult<T> createInvalidParameter(string message) {
            return DRARILORResult<T>.create(DRARILORError.InvalidParameters, message);
        }



        /**
        * Creazione Result Error
        */

        public static DRARILORResult<T> createError() {
            return DRARILORResult<T>.create(DRARILORError.Error);
        }
        public static DRARILORResult<T> createError(string message) {
            return DRARILORResult<T>.create(DRARILORError.Error, message);
        }

        /**
         * Creazione Result Exception
         */

        public static DRARILORResult<T> createException() {
            return DRARILORResult<T>.create(DRARILORError.Exception);
        }
        public static DRARILORResult<T> createException(Exception ex) {
            // Stores ex.ToString(), which includes the exception type, message and stack trace,
            // not just ex.Message. ex must not be null or this call throws.
            return DRARILORResult<T>.create(DRARILORError.Exception, ex.ToString());
        }


        /**
         * Creazione result connection lost
         */

        public static DRARILORResult<T> createConnectionLost() {
            // Same pattern as the other factories, with the ConnectionLost code and an empty
            // message.
            return DRARILORResult<T>.create(DRARILORError.ConnectionLost);
        }

        public static DRARILORResult<T> createConnectionLost(string message)
        {
            return DRARILORResult<T>.create(DRARILORError.ConnectionLost, message);
        }

   
    }
}
