using System;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class ReportXML
{
	#region Private Vars

	private string bottom;
	private ReportTop[] top;
	private ReportText[] text;
	private ReportJobInfo[] jobInfo;
	private ReportJobStatus[] jobStatus;

	#endregion

	#region Public Properties

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Bottom
	{
		get
		{
			return bottom;
		}
		set
		{
			bottom = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("Top", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTop[] Top
	{
		get
		{
			return top;
		}
		set
		{
			top = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportText[] Text
	{
		get
		{
			return text;
		}
		set
		{
			text = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("JobInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportJobInfo[] JobInfo
	{
		get
		{
			return jobInfo;
		}
		set
		{
			jobInfo = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("JobStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportJobStatus[] JobStatus
	{
		get
		{
			return jobStatus;
		}
		set
		{
			jobStatus = value;
		}
	}
	#endregion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ReportTop
{
	#region Private Vars

	private string paperName;
	private string paperLibrary;
	private ReportTopInk[] ink;
	private ReportTopLAB[] lAB;
	private ReportTopDENSITY[] dENSITY;
	private ReportTopCTV[] cTV;
	private ReportTopTRAPPING[] tRAPPING;
	private ReportTopPAPER[] pAPER;
	private ReportTopG7CMY[] g7CMY;
	private ReportTopG7K[] g7K;
	private ReportTopG7AB[] g7AB;

	#endregion

	#region Public Properties

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string PaperName
	{
		get
		{
			return paperName;
		}
		set
		{
			paperName = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string PaperLibrary
	{
		get
		{
			return paperLibrary;
		}
		set
		{
			paperLibrary = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("Ink", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopInk[] Ink
	{
		get
		{
			return ink;
		}
		set
		{
			ink = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("LAB", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopLAB[] LAB
	{
		get
		{
			return lAB;
		}
		set
		{
			lAB = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("DENSITY", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopDENSITY[] DENSITY
	{
		get
		{
			return dENSITY;
		}
		set
		{
			dENSITY = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("CTV", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopCTV[] CTV
	{
		get
		{
			return cTV;
		}
		set
		{
			cTV = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("TRAPPING", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopTRAPPING[] TRAPPING
	{
		get
		{
			return tRAPPING;
		}
		set
		{
			tRAPPING = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("PAPER", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopPAPER[] PAPER
	{
		get
		{
			return pAPER;
		}
		set
		{
			pAPER = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("G7CMY", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopG7CMY[] G7CMY
	{
		get
		{
			return g7CMY;
		}
		set
		{
			g7CMY = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("G7K", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopG7K[] G7K
	{
		get
		{
			return g7K;
		}
		set
		{
			g7K = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute("G7AB", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public ReportTopG7AB[] G7AB
	{
		get
		{
			return g7AB;
		}
		set
		{
			g7AB = value;
		}
	}
	#endregion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ReportTopInk
{

	private string inkNumber;
	private string inkName;
	private string inkGroup;

	#region Public Properties

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string InkNumber
	{
		get
		{
			return inkNumber;
		}
		set
		{
			inkNumber = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string InkName
	{
		get
		{
			return inkName;
		}
		set
		{
			inkName = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string InkGroup
	{
		get
		{
			return inkGroup;
		}
		set
		{
			inkGroup = value;
		}
	}
	#endregion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ReportTopLAB
{
	#region Private Vars
	private string attribute;
	private string colorName;
	private string targetTitle;
	private string toleranceTitle;
	private string measuredTitle;
	private string meanDeltaTitle;
	private string maxDeltaTitle;
	private string target;
	private string measured;
	private string tolerance;
	private string min;
	private string max;
	private string meanDelta;
	private string maxDelta;
	private string targetL;
	private string targetA;
	private string targetB;
	private string meanL;
	private string meanA;
	private string meanB;
	private string failures;
	private string percentInTol;
	#endregion

	#region Public Properties

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Attribute
	{
		get
		{
			return attribute;
		}
		set
		{
			attribute = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ColorName
	{
		get
		{
			return colorName;
		}
		set
		{
			colorName = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string TargetTitle
	{
		get
		{
			return targetTitle;
		}
		set
		{
			targetTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ToleranceTitle
	{
		get
		{
			return toleranceTitle;
		}
		set
		{
			toleranceTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeasuredTitle
	{
		get
		{
			return measuredTitle;
		}
		set
		{
			measuredTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDeltaTitle
	{
		get
		{
			return meanDeltaTitle;
		}
		set
		{
			meanDeltaTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MaxDeltaTitle
	{
		get
		{
			return maxDeltaTitle;
		}
		set
		{
			maxDeltaTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Target
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Measured
	{
		get
		{
			return measured;
		}
		set
		{
			measured = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Tolerance
	{
		get
		{
			return tolerance;
		}
		set
		{
			tolerance = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Min
	{
		get
		{
			return min;
		}
		set
		{
			min = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Max
	{
		get
		{
			return max;
		}
		set
		{
			max = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDelta
	{
		get
		{
			return meanDelta;
		}
		set
		{
			meanDelta = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MaxDelta
	{
		get
		{
			return maxDelta;
		}
		set
		{
			maxDelta = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string TargetL
	{
		get
		{
			return targetL;
		}
		set
		{
			targetL = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string TargetA
	{
		get
		{
			return targetA;
		}
		set
		{
			targetA = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string TargetB
	{
		get
		{
			return targetB;
		}
		set
		{
			targetB = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanL
	{
		get
		{
			return meanL;
		}
		set
		{
			meanL = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanA
	{
		get
		{
			return meanA;
		}
		set
		{
			meanA = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanB
	{
		get
		{
			return meanB;
		}
		set
		{
			meanB = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Failures
	{
		get
		{
			return failures;
		}
		set
		{
			failures = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string PercentInTol
	{
		get
		{
			return percentInTol;
		}
		set
		{
			percentInTol = value;
		}
	}
	#endregion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ReportTopDENSITY
{
	#region Private Vars

	private string attribute;
	private string colorName;
	private string colorNumber;
	private string targetTitle;
	private string toleranceTitle;
	private string measuredTitle;
	private string minTitle;
	private string maxTitle;
	private string meanDeltaTitle;
	private string target;
	private string tolerance;
	private string measured;
	private string min;
	private string max;
	private string meanDelta;
	private string color1;
	private string failures;
	private string percentInTol;
	private string color2;
	private string color3;
	private string color4;
	#endregion

	#region Public Properties

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Attribute
	{
		get
		{
			return attribute;
		}
		set
		{
			attribute = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ColorName
	{
		get
		{
			return colorName;
		}
		set
		{
			colorName = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ColorNumber
	{
		get
		{
			return colorNumber;
		}
		set
		{
			colorNumber = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string TargetTitle
	{
		get
		{
			return targetTitle;
		}
		set
		{
			targetTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ToleranceTitle
	{
		get
		{
			return toleranceTitle;
		}
		set
		{
			toleranceTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeasuredTitle
	{
		get
		{
			return measuredTitle;
		}
		set
		{
			measuredTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MinTitle
	{
		get
		{
			return minTitle;
		}
		set
		{
			minTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MaxTitle
	{
		get
		{
			return maxTitle;
		}
		set
		{
			maxTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDeltaTitle
	{
		get
		{
			return meanDeltaTitle;
		}
		set
		{
			meanDeltaTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Target
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Tolerance
	{
		get
		{
			return tolerance;
		}
		set
		{
			tolerance = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Measured
	{
		get
		{
			return measured;
		}
		set
		{
			measured = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Min
	{
		get
		{
			return min;
		}
		set
		{
			min = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Max
	{
		get
		{
			return max;
		}
		set
		{
			max = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDelta
	{
		get
		{
			return meanDelta;
		}
		set
		{
			meanDelta = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color1
	{
		get
		{
			return color1;
		}
		set
		{
			color1 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Failures
	{
		get
		{
			return failures;
		}
		set
		{
			failures = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string PercentInTol
	{
		get
		{
			return percentInTol;
		}
		set
		{
			percentInTol = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color2
	{
		get
		{
			return color2;
		}
		set
		{
			color2 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color3
	{
		get
		{
			return color3;
		}
		set
		{
			color3 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color4
	{
		get
		{
			return color4;
		}
		set
		{
			color4 = value;
		}
	}
	#endregion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ReportTopCTV
{

	#region Private Vars
	private string attribute;
	private string colorName;
	private string colorNumber;
	private string targetTitle;
	private string toleranceTitle;
	private string measuredTitle;
	private string minTitle;
	private string maxTitle;
	private string meanDeltaTitle;
	private string target;
	private string measured;
	private string tolerance;
	private string min;
	private string max;
	private string meanDelta;
	private string meanL;
	private string meanA;
	private string meanB;
	private string failures;
	private string percentInTol;
	private string color1;
	private string color2;
	private string color3;
	private string color4;
	#endregion

	#region Public Properties

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Attribute
	{
		get
		{
			return attribute;
		}
		set
		{
			attribute = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ColorName
	{
		get
		{
			return colorName;
		}
		set
		{
			colorName = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ColorNumber
	{
		get
		{
			return colorNumber;
		}
		set
		{
			colorNumber = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string TargetTitle
	{
		get
		{
			return targetTitle;
		}
		set
		{
			targetTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ToleranceTitle
	{
		get
		{
			return toleranceTitle;
		}
		set
		{
			toleranceTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeasuredTitle
	{
		get
		{
			return measuredTitle;
		}
		set
		{
			measuredTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MinTitle
	{
		get
		{
			return minTitle;
		}
		set
		{
			minTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MaxTitle
	{
		get
		{
			return maxTitle;
		}
		set
		{
			maxTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDeltaTitle
	{
		get
		{
			return meanDeltaTitle;
		}
		set
		{
			meanDeltaTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Target
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Measured
	{
		get
		{
			return measured;
		}
		set
		{
			measured = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Tolerance
	{
		get
		{
			return tolerance;
		}
		set
		{
			tolerance = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Min
	{
		get
		{
			return min;
		}
		set
		{
			min = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Max
	{
		get
		{
			return max;
		}
		set
		{
			max = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDelta
	{
		get
		{
			return meanDelta;
		}
		set
		{
			meanDelta = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanL
	{
		get
		{
			return meanL;
		}
		set
		{
			meanL = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanA
	{
		get
		{
			return meanA;
		}
		set
		{
			meanA = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanB
	{
		get
		{
			return meanB;
		}
		set
		{
			meanB = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Failures
	{
		get
		{
			return failures;
		}
		set
		{
			failures = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string PercentInTol
	{
		get
		{
			return percentInTol;
		}
		set
		{
			percentInTol = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color1
	{
		get
		{
			return color1;
		}
		set
		{
			color1 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color2
	{
		get
		{
			return color2;
		}
		set
		{
			color2 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color3
	{
		get
		{
			return color3;
		}
		set
		{
			color3 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color4
	{
		get
		{
			return color4;
		}
		set
		{
			color4 = value;
		}
	}
	#endregion
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ReportTopTRAPPING
{
	#region Private Vars

	private string attribute;
	private string colorName;
	private string colorNumber;
	private string targetTitle;
	private string toleranceTitle;
	private string measuredTitle;
	private string minTitle;
	private string maxTitle;
	private string meanDeltaTitle;
	private string target;
	private string measured;
	private string tolerance;
	private string min;
	private string max;
	private string meanDelta;
	private string color1;
	private string failures;
	private string percentInTol;
	private string color2;
	private string color3;
	#endregion

	#region Public Properties

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Attribute
	{
		get
		{
			return attribute;
		}
		set
		{
			attribute = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ColorName
	{
		get
		{
			return colorName;
		}
		set
		{
			colorName = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ColorNumber
	{
		get
		{
			return colorNumber;
		}
		set
		{
			colorNumber = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string TargetTitle
	{
		get
		{
			return targetTitle;
		}
		set
		{
			targetTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string ToleranceTitle
	{
		get
		{
			return toleranceTitle;
		}
		set
		{
			toleranceTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeasuredTitle
	{
		get
		{
			return measuredTitle;
		}
		set
		{
			measuredTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MinTitle
	{
		get
		{
			return minTitle;
		}
		set
		{
			minTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MaxTitle
	{
		get
		{
			return maxTitle;
		}
		set
		{
			maxTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDeltaTitle
	{
		get
		{
			return meanDeltaTitle;
		}
		set
		{
			meanDeltaTitle = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Target
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Measured
	{
		get
		{
			return measured;
		}
		set
		{
			measured = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Tolerance
	{
		get
		{
			return tolerance;
		}
		set
		{
			tolerance = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Min
	{
		get
		{
			return min;
		}
		set
		{
			min = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Max
	{
		get
		{
			return max;
		}
		set
		{
			max = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string MeanDelta
	{
		get
		{
			return meanDelta;
		}
		set
		{
			meanDelta = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color1
	{
		get
		{
			return color1;
		}
		set
		{
			color1 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Failures
	{
		get
		{
			return failures;
		}
		set
		{
			failures = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string PercentInTol
	{
		get
		{
			return percentInTol;
		}
		set
		{
			percentInTol = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color2
	{
		get
		{
			return color2;
		}
		set
		{
			color2 = value;
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
	public string Color3
	{
		get
		{
			return color3;
		}
		set
		{
			color3 = value;
		}
	}
	#endregion
}
