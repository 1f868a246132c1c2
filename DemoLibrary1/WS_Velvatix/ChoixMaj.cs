/*
 * Two-value enum serialized as XML under the stated namespace.
 */
using System.Xml.Serialization;

namespace DemoLibrary1.WS_Velvatix
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services-partner.example/webservices/")]
    public enum ChoixMaj {
        
        /// <summary>
        /// Serialized by name, so renaming changes the XML.
        /// </summary>
        ActionSAV = 0,
        
        InfoClient = 1,
    }
}
