/*
 * Lists work parameter types. Their XmlEnum attributes make XML serialization write and read each
 * member as its number in text, for example SimpleRadioSelect as "33", so a member can be renamed
 * without changing the XML.
 */
using System.Xml.Serialization;

namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum WorkParameterType : int
    {
        /// <summary>
        /// Each XmlEnum string equals its member's integer value, so the XML and numeric forms stay
        /// in step; member order affects neither.
        /// </summary>
        [XmlEnum("33")]
        SimpleRadioSelect = 33,
        [XmlEnum("34")]
        RadioSelectWithDateIntervalAndDescription = 34,
        [XmlEnum("96")]
        RadioSelectWithDescription = 96, //nie używane
        [XmlEnum("161")]
        temp161 = 161,
        [XmlEnum("32")]
        temp32 = 32,
        [XmlEnum("38")]
        temp38 = 38,
        [XmlEnum("39")]
        temp39 = 39,
        [XmlEnum("37")]
        temp37 = 37,
        [XmlEnum("40")]
        temp40 = 40,
        [XmlEnum("65")]
        temp65 = 65,
        [XmlEnum("66")]
        temp66 = 66,
        [XmlEnum("202")]
        temp202 = 202,
        [XmlEnum("194")]
        temp194 = 194,
        [XmlEnum("97")]
        temp97 = 97, //nie używane
        [XmlEnum("193")]
        temp193 = 193,
        [XmlEnum("35")]
        temp35 = 35,
        [XmlEnum("36")]
        temp36 = 36,
        [XmlEnum("129")]
        temp129 = 129,
        [XmlEnum("43")]
        ArticleReselected = 43,
        [XmlEnum("44")]
        RadioButtons4 = 44
    }
}
