// Stand-in for the platform (host program): the property of a config model (a geological body
// such as a braided river, a bar or a channel). The model is kept in project.xml as the
// protobuf JSON text of a CommonCfgModelData.

using System.Xml.Serialization;
using Google.Protobuf;
using TGS.ConfigModel;

namespace TGS.ModuleInterface.PropertyManager.ArcMode.ConfigResults
{
    public class CfgModuleDataProperty : DataProperty
    {
        /// <summary>
        /// The model type, a number of ConfigModelType / ProtoDefinition.CfgModelType.
        /// </summary>
        [XmlAttribute]
        public int CfgType { get; set; }

        /// <summary>
        /// The model as protobuf JSON (CommonCfgModelData).
        /// </summary>
        [XmlText]
        public string Json { get; set; }

        /// <summary>
        /// The model as protobuf bytes.
        /// </summary>
        [XmlIgnore]
        public byte[] arrayData
        {
            get { return JsonParser.Default.Parse<CommonCfgModelData>(Json).ToByteArray(); }
        }
    }
}
