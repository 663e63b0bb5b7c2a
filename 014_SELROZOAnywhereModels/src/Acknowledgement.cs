/*
 * Plain data shapes: a list of entries, each with a name, version and license string.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models
{
    public class Acknowledgement
    {
        public string name { get; set; }
        public string version { get; set; }
        public string license { get; set; }
    }


    public class AcknowledgementList
    {
        public List<Acknowledgement> acknowledgement { get; set; }
    }
}
