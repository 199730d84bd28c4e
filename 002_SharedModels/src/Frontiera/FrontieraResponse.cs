/*
 * Generic result wrapper: loaded and total counts, a partialLoaded flag and a list of T.
 */
using System.Collections.Generic;

namespace SharedModels.Frontiera
{
    public class FrontieraResponse<T>
    {
        public bool partialLoaded { get; set; }
        public int loaded { get; set; }
        public int total { get; set; }
        /// <summary>
        /// Nothing here keeps loaded equal to ids.Count or no greater than total.
        /// </summary>
        public List<T> ids { get; set; }
    }
}
