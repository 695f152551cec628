/// <summary>
/// A PAPER element of a report's Top. Nothing in the program reads its content, so
/// the class holds none; the element is still accepted when a report is read.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ReportTopPAPER {
}
