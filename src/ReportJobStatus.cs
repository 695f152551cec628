using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ReportJobStatus {
    
    private string isG7Field;
    
    private string isISOField;
    
    private string isPLField;
    
    private string isNPField;
    
    private string hideFrontSideField;
    
    private string hideBackSideField;
    
    private string solidInkDensityFailureField;
    
    private string trappingFailureField;
    
    private string dotGainFailureField;
    
    private string cTVFailureField;
    
    private string grayBalanceFailureField;
    
    private string paperFailureField;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string IsG7 {
        get {
            return this.isG7Field;
        }
        set {
            this.isG7Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string IsISO {
        get {
            return this.isISOField;
        }
        set {
            this.isISOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string IsPL {
        get {
            return this.isPLField;
        }
        set {
            this.isPLField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string IsNP {
        get {
            return this.isNPField;
        }
        set {
            this.isNPField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string HideFrontSide {
        get {
            return this.hideFrontSideField;
        }
        set {
            this.hideFrontSideField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string HideBackSide {
        get {
            return this.hideBackSideField;
        }
        set {
            this.hideBackSideField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string SolidInkDensityFailure {
        get {
            return this.solidInkDensityFailureField;
        }
        set {
            this.solidInkDensityFailureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string TrappingFailure {
        get {
            return this.trappingFailureField;
        }
        set {
            this.trappingFailureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DotGainFailure {
        get {
            return this.dotGainFailureField;
        }
        set {
            this.dotGainFailureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string CTVFailure {
        get {
            return this.cTVFailureField;
        }
        set {
            this.cTVFailureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GrayBalanceFailure {
        get {
            return this.grayBalanceFailureField;
        }
        set {
            this.grayBalanceFailureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string PaperFailure {
        get {
            return this.paperFailureField;
        }
        set {
            this.paperFailureField = value;
        }
    }
}
