/*
 * Holds public fields only, with no behaviour: a UInt32, a string, an ArrayList and four bool
 * flags.
 */
using System;
using System.Collections;

namespace MELDAVEL
{
    public class Base_MingXmlAttr
    {
        public UInt32 quan;
        public string quanJieshi;
        public ArrayList dgmydycy;
        public bool isDieYin;
        public bool isNan;
        public bool isNv;
        public bool isMid;
    }
}
