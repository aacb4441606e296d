/*
 * Maps a CSV row onto four string properties by column position: Lastname, Firstname,
 * LicenceNumber, then Quality, all kept as raw text.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace GalreVel.Classes
{
    class CsvImportJuge
    {
        [Index(0, -1)]
        public string Lastname { get; set; }
        [Index(1, -1)]
        public string Firstname { get; set; }
        [Index(2, -1)]
        public string LicenceNumber { get; set; }
        [Index(3, -1)]
        public string Quality { get; set; }
    }
}
