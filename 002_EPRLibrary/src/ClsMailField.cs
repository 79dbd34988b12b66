using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class ClsMailField
{

    private string mailField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string mailfield
    {
        get
        {
            return this.mailField;
        }
        set
        {
            this.mailField = value;
        }
    }
}
