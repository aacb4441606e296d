/*
 * Maps one row of a CSV file read through CsvHelper onto twelve string properties. Columns are
 * chosen by position, not by header name, so they must appear in exactly this order, and every
 * value stays raw text.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace GalreVel.Classes
{
    class CsvImport
    {
        /// <summary>
        /// An end index of -1 binds a single column.
        /// </summary>
        [Index(0, -1)]
        public string Lastname { get; set; }
        [Index(1, -1)]
        public string Firstname { get; set; }
        [Index(2, -1)]
        public string BirthDate { get; set; }
        [Index(3, -1)]
        public string LicenceNumber { get; set; }
        [Index(4, -1)]
        public string ClubNumber { get; set; }
        [Index(5, -1)]
        public string StatiquePerf { get; set; }
        [Index(6, -1)]
        public string DynMonoPerf { get; set; }
        [Index(7, -1)]
        public string DynBiPerf { get; set; }
        [Index(8, -1)]
        public string DynSpPerf { get; set; }
        [Index(9, -1)]
        public string X16Perf { get; set; }
        [Index(10, -1)]
        public string X100MPerf { get; set; }
        [Index(11, -1)]
        public string Foreigner { get; set; }
    }
}
