/*
 * Defines the XML schemas, XSLT maps and message wrapper for an error-logging flow. Error records
 * move two ways. ErrorToInsertErrorTrans turns an ErrorMessage document (GTErrorSchema) into an
 * InsertErrorResquest for the BTGEH_InsertError SQL procedure. Rows read through
 * BTGEH_GetUnhandledErrors arrive in the flattened SQLService_UnhandledErrors shape, and
 * SQLUnhandledErrorsToErrorsMap reshapes them into the Errors/DBError list of
 * UnhandledErrorsSchema. Each schema class returns its XSD text through XmlContent and its root
 * names through RootNodes, and keeps RawSchema in a static field of its own. Each map returns its
 * XSLT and names its source and target schemas by type-name strings that have to agree with its
 * SchemaReference attributes.
 */
using System;
using System.Xml.Serialization;
using Microsoft.XLANGs.BaseTypes;

#pragma warning disable 647
namespace BririMex.SylaZo.ErrorHandler
{
	/// <summary>
	/// Document schema with one root, ErrorsDBError, that carries the same thirteen string
	/// attributes as each DBError record inside UnhandledErrorsSchema. Because it is a single
	/// element with no children, one instance holds exactly one error record.
	/// </summary>
	[SchemaType(SchemaTypeEnum.Document)]
	[SchemaAttribute(@"http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors", @"ErrorsDBError")]
	[SchemaRootsAttribute(new string[] {"ErrorsDBError"})]
	[System.SerializableAttribute()]
	public sealed class ErrorsDBError : SchemaBase
	{
		// Static, so a single value is shared by every ErrorsDBError instance. Each schema class
		// declares its own field, so the values of different classes never mix.
		[System.NonSerialized]
		private static object _rawSchema;

		// Each attribute is declared with form="unqualified", which overrides the schema-level
		// attributeFormDefault="qualified", so instance attributes carry no namespace prefix.
		// Handled is typed as a string here, while the SQL result schema types it as boolean.
		[System.NonSerializedAttribute()]
		private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns:msdata=""urn:schemas-microsoft-com:xml-msdata"" xmlns:mstns=""http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors"" xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" attributeFormDefault=""qualified"" elementFormDefault=""qualified"" targetNamespace=""http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors"" id=""NewDataSet"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:element name=""ErrorsDBError"">
    <xs:complexType>
      <xs:attribute form=""unqualified"" name=""DateTimeStamp"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""ErrorType"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""RoutingFailureReportID"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""OutboundTransportLocation"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""SendPortName"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""ReceivePortName"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""InboundTransportLocation"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""MessageType"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""FailureCategory"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""FailureCode"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""Description"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""ArchivePath"" type=""xs:string"" />
      <xs:attribute form=""unqualified"" name=""Handled"" type=""xs:string"" />
    </xs:complexType>
  </xs:element>
</xs:schema>";

		public ErrorsDBError()
		{
		}

		// Returns the constant XSD text unchanged. Editing the schema means editing _strSchema and
		// keeping the SchemaAttribute root name in step with it.
		public override string XmlContent
		{
			get
			{
				return _strSchema;
			}
		}

		// Builds a new one-element array on every call, so a caller that changes the array cannot
		// affect later calls. The name has to match the root in _strSchema and in
		// SchemaRootsAttribute.
		public override string[] RootNodes
		{
			get
			{
				string[] _RootElements = new string [1];
				_RootElements[0] = "ErrorsDBError";
				return _RootElements;
			}
		}

		// Both accessors go straight to the static field, so a value set through any one instance
		// is read back by all instances of this class.
		protected override object RawSchema
		{
			get
			{
				return _rawSchema;
			}
			set
			{
				_rawSchema = value;
			}
		}
	}

	/// <summary>
	/// Schema for the list form of the error records. The root Errors holds a choice of DBError
	/// children with minOccurs 0 and maxOccurs unbounded, so an Errors element with no children is
	/// valid when no rows are returned. SQLUnhandledErrorsToErrorsMap produces this schema.
	/// </summary>
	[Schema(@"http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors",@"Errors")]
	[System.SerializableAttribute()]
	[SchemaType(SchemaTypeEnum.Document)]
	[SchemaRootsAttribute(new string[] {"Errors"})]
	public sealed class UnhandledErrorsSchema : SchemaBase
	{
		[System.NonSerializedAttribute()]
		private static object _rawSchema;

		// Sets the target namespace as the default namespace and uses
		// elementFormDefault="qualified", so Errors and DBError belong to that namespace while
		// their attributes stay unqualified. The sqlScript annotation records the stored procedure
		// text, exec [BTGEH_GetUnhandledErrors].
		[System.NonSerializedAttribute()]
		private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" xmlns=""http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors"" attributeFormDefault=""unqualified"" elementFormDefault=""qualified"" targetNamespace=""http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:annotation>
    <xs:appinfo>
      <msbtssql:sqlScript value=""exec [BTGEH_GetUnhandledErrors]"" xmlns:msbtssql=""http://schemas.microsoft.com/BizTalk/2003"" />
    </xs:appinfo>
  </xs:annotation>
  <xs:element name=""Errors"">
    <xs:complexType>
      <xs:choice minOccurs=""0"" maxOccurs=""unbounded"">
        <xs:element name=""DBError"">
          <xs:complexType>
            <xs:attribute form=""unqualified"" name=""DateTimeStamp"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""ErrorType"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""RoutingFailureReportID"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""OutboundTransportLocation"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""SendPortName"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""ReceivePortName"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""InboundTransportLocation"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""MessageType"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""FailureCategory"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""FailureCode"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""Description"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""ArchivePath"" type=""xs:string"" />
            <xs:attribute form=""unqualified"" name=""Handled"" type=""xs:string"" />
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>";

		public UnhandledErrorsSchema()
		{
		}

		public override string XmlContent
		{
			get
			{
				return _strSchema;
			}
		}

		// Returns "Errors", the same root named in the Schema attribute and in
		// SchemaRootsAttribute.
		public override string[] RootNodes
		{
			get
			{
				string[] _RootElements = new string [1];
				_RootElements[0] = "Errors";
				return _RootElements;
			}
		}

		// Static storage again, separate from the field in ErrorsDBError.
		protected override object RawSchema
		{
			get
			{
				return _rawSchema;
			}
			set
			{
				_rawSchema = value;
			}
		}

	}
	/// <summary>
	/// Flat shape of the rows returned by BTGEH_GetUnhandledErrors. The root UnHandledErrors holds
	/// zero or more BTG_ErrorHandler_ErrorsTable elements, and each record field is an attribute of
	/// one of those elements.
	/// </summary>
	[Schema(@"http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors",@"UnHandledErrors")]
	[System.SerializableAttribute()]
	[SchemaType(SchemaTypeEnum.Document)]
	[SchemaRootsAttribute(new string[] {"UnHandledErrors"})]
	public sealed class SQLService_UnhandledErrors : SchemaBase
	{
		[System.NonSerializedAttribute()]
		private static object _rawSchema;

		// In the attribute names, _x0021_ is the standard XML name escape for '!'. Tag is an int
		// and Parent is a string, and neither is copied by the map. Handled is xs:boolean here,
		// but the map writes its text into a string attribute.
		[System.NonSerializedAttribute()]
		private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" attributeFormDefault=""unqualified"" elementFormDefault=""qualified"" targetNamespace=""http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors"" version=""1.0"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:annotation>
    <xs:appinfo>
      <msbtssql:sqlScript value=""exec [BTGEH_GetUnhandledErrors]"" xmlns:msbtssql=""http://schemas.microsoft.com/BizTalk/2003"" />
    </xs:appinfo>
  </xs:annotation>
  <xs:element name=""UnHandledErrors"">
    <xs:complexType>
      <xs:sequence>
        <xs:element xmlns:q1=""http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors"" minOccurs=""0"" maxOccurs=""unbounded"" name=""BTG_ErrorHandler_ErrorsTable"" type=""q1:BTG_ErrorHandler_ErrorsTableType"" />
      </xs:sequence>
    </xs:complexType>
  </xs:element>
  <xs:complexType name=""BTG_ErrorHandler_ErrorsTableType"">
    <xs:attribute name=""Tag"" type=""xs:int"" />
    <xs:attribute name=""Parent"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_DateTimeStamp"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_ErrorType"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_RoutingFailureReportID"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_OutboundTransportLocation"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_SendPortName"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_ReceivePortName"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_InboundTransportLocation"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_MessageType"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_FailureCategory"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_FailureCode"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_Description"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_ArchivePath"" type=""xs:string"" />
    <xs:attribute name=""DBError_x0021_1_x0021_Handled"" type=""xs:boolean"" />
  </xs:complexType>
</xs:schema>";

		public SQLService_UnhandledErrors()
		{
		}

		public override string XmlContent
		{
			get
			{
				return _strSchema;
			}
		}

		// Returns the single root "UnHandledErrors", spelled with a capital H to match the schema
		// element.
		public override string[] RootNodes
		{
			get
			{
				string[] _RootElements = new string [1];
				_RootElements[0] = "UnHandledErrors";
				return _RootElements;
			}
		}

		protected override object RawSchema
		{
			get
			{
				return _rawSchema;
			}
			set
			{
				_rawSchema = value;
			}
		}

	}
	/// <summary>
	/// Wraps one message part whose content is a GTErrorSchema document. The __messagetype class at
	/// the end creates an instance of this wrapper for its part.
	/// </summary>
	[System.SerializableAttribute()]
	public sealed class __BririMex_SylaZo_ErrorHandler_GTErrorSchema__ : Microsoft.XLANGs.Core.XSDPart
	{
		/// <summary>
		/// Passes the owning message, the part name and the part index to the XSDPart base. The
		/// __messagetype class calls this with "part" and 0.
		/// </summary>
		public __BririMex_SylaZo_ErrorHandler_GTErrorSchema__(Microsoft.XLANGs.Core.XMessage msg, string name, int index) : base(msg, name, index)
		{
		}
		/// <summary>
		/// Returns the single static GTErrorSchema instance, so every part of this type shares one
		/// schema object.
		/// </summary>
		public static SchemaBase PartSchema
		{
			get
			{
				return _schema;
			}
		}

		/// <summary>
		/// Created once, during type initialisation, before any part can read PartSchema.
		/// </summary>
		private static GTErrorSchema _schema = new GTErrorSchema();
	}

	/// <summary>
	/// One XSD that declares two roots, a request and a response. Each root is also exposed as its
	/// own nested schema type, so maps and ports can refer to one root alone, as
	/// ErrorToInsertErrorTrans does with "+InsertErrorResquest".
	/// </summary>
	[SchemaType(SchemaTypeEnum.Document)]
	[System.SerializableAttribute()]
	[SchemaRootsAttribute(new string[] {"InsertErrorResquest","InsertErrorResponse"})]
	public sealed class SQLService_InsertErrors_1 : SchemaBase
	{
		[System.NonSerializedAttribute()]
		private static object _rawSchema;

		// The request element BTGEH_InsertError carries ten string attributes whose names match
		// the procedure parameters in the sqlScript annotation. The response holds a single
		// Success element of type anyType.
		[System.NonSerializedAttribute()]
		private const string _strSchema = @"<?xml version=""1.0"" encoding=""utf-16""?>
<xs:schema xmlns:b=""http://schemas.microsoft.com/BizTalk/2003"" attributeFormDefault=""unqualified"" elementFormDefault=""qualified"" targetNamespace=""http://www.SyleVik.com/BTGErrorHandler/InsertErrors"" version=""1.0"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"">
  <xs:annotation>
    <xs:appinfo>
      <msbtssql:sqlScript value=""exec [BTGEH_InsertError] @ArchivePath=&quot; &quot;, @Description=&quot; &quot;, @ErrorType=&quot; &quot;, @FailureCode=&quot; &quot;, @InboundTransportLocation=&quot; &quot;, @MessageType=&quot; &quot;, @OutboundTransportLocation=&quot; &quot;, @ReceivePortName=&quot; &quot;, @RoutingFailureReportID=&quot; &quot;, @SendPortName=&quot; &quot;"" xmlns:msbtssql=""http://schemas.microsoft.com/BizTalk/2003"" />
    </xs:appinfo>
  </xs:annotation>
  <xs:element name=""InsertErrorResquest"">
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""BTGEH_InsertError"">
          <xs:complexType>
            <xs:attribute name=""ArchivePath"" type=""xs:string"" />
            <xs:attribute name=""Description"" type=""xs:string"" />
            <xs:attribute name=""ErrorType"" type=""xs:string"" />
            <xs:attribute name=""FailureCode"" type=""xs:string"" />
            <xs:attribute name=""InboundTransportLocation"" type=""xs:string"" />
            <xs:attribute name=""MessageType"" type=""xs:string"" />
            <xs:attribute name=""OutboundTransportLocation"" type=""xs:string"" />
            <xs:attribute name=""ReceivePortName"" type=""xs:string"" />
            <xs:attribute name=""RoutingFailureReportID"" type=""xs:string"" />
            <xs:attribute name=""SendPortName"" type=""xs:string"" />
          </xs:complexType>
        </xs:element>
      </xs:sequence>
    </xs:complexType>
  </xs:element>
  <xs:element name=""InsertErrorResponse"">
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""Success"" type=""xs:anyType"" />
      </xs:sequence>
    </xs:complexType>
  </xs:element>
</xs:schema>";

		public SQLService_InsertErrors_1()
		{
		}

		public override string XmlContent
		{
			get
			{
				return _strSchema;
			}
		}

		// Lists both roots, in the same order as SchemaRootsAttribute.
		public override string[] RootNodes
		{
			get
			{
				string[] _RootElements = new string [2];
				_RootElements[0] = "InsertErrorResquest";
				_RootElements[1] = "InsertErrorResponse";
				return _RootElements;
			}
		}

		protected override object RawSchema
		{
			get
			{
				return _rawSchema;
			}
			set
			{
				_rawSchema = value;
			}
		}

		// Nested view of the request root only. It returns the outer class's XSD text, so both
		// roots stay defined in one place.
		[Schema(@"http://www.SyleVik.com/BTGErrorHandler/InsertErrors",@"InsertErrorResquest")]
		[System.SerializableAttribute()]
		[SchemaRootsAttribute(new string[] {"InsertErrorResquest"})]
		public sealed class InsertErrorResquest : SchemaBase
		{
			// Has its own static field, separate from the outer class's _rawSchema.
			[System.NonSerializedAttribute()]
			private static object _rawSchema;

			public InsertErrorResquest()
			{
			}

			public override string XmlContent
			{
				get
				{
					// A nested class can read the outer class's private constant, so no copy of
					// the schema text is kept here.
					return SQLService_InsertErrors_1._strSchema;
				}
			}

			public override string[] RootNodes
			{
				get
				{
					string[] _RootElements = new string [1];
					_RootElements[0] = "InsertErrorResquest";
					return _RootElements;
				}
			}

			protected override object RawSchema
			{
				get
				{
					return _rawSchema;
				}
				set
				{
					_rawSchema = value;
				}
			}

		}

		// Nested view of the response root only, built the same way as InsertErrorResquest.
		[Schema(@"http://www.SyleVik.com/BTGErrorHandler/InsertErrors",@"InsertErrorResponse")]
		[SchemaRootsAttribute(new string[] {"InsertErrorResponse"})]
		[System.SerializableAttribute()]
		public sealed class InsertErrorResponse : SchemaBase
		{
			[System.NonSerializedAttribute()]
			private static object _rawSchema;

			public InsertErrorResponse()
			{
			}

			public override string XmlContent
			{
				get
				{
					// Returns the same shared XSD text, which defines both roots.
					return SQLService_InsertErrors_1._strSchema;
				}
			}

			public override string[] RootNodes
			{
				get
				{
					string[] _RootElements = new string [1];
					_RootElements[0] = "InsertErrorResponse";
					return _RootElements;
				}
			}

			protected override object RawSchema
			{
				get
				{
					return _rawSchema;
				}
				set
				{
					_rawSchema = value;
				}
			}

		}
	}
	/// <summary>
	/// Map that turns the flat SQL row shape into the Errors/DBError list. The two SchemaReference
	/// attributes name the same types as _strSrcSchemasList0 and _strTrgSchemasList0.
	/// </summary>
	[SchemaReference(@"BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors",typeof(BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors))]
	[SchemaReference(@"BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema",typeof(BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema))]
	public sealed class SQLUnhandledErrorsToErrorsMap : TransformBase
	{

		/// <summary>
		/// Writes one DBError for each BTG_ErrorHandler_ErrorsTable row, and writes each attribute
		/// only when the source attribute exists, so a missing column gives a missing attribute
		/// rather than an empty one. Example: a row with Tag="1" and only
		/// DBError_x0021_1_x0021_ErrorType="Routing" becomes &lt;DBError ErrorType="Routing"/&gt;.
		/// Zero rows give an empty Errors element. If the input root is not UnHandledErrors in this
		/// namespace, the first template selects nothing and the output is empty.
		/// </summary>
		[System.NonSerializedAttribute()]
		private const string _strMap = @"<?xml version=""1.0"" encoding=""UTF-16""?>
<xsl:stylesheet xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" xmlns:var=""http://schemas.microsoft.com/BizTalk/2003/var"" exclude-result-prefixes=""msxsl var"" version=""1.0"" xmlns:ns0=""http://www.SyleVik.com/BTGErrorHandler/UnhandledErrors"">
  <xsl:output omit-xml-declaration=""yes"" method=""xml"" version=""1.0"" />
  <xsl:template match=""/"">
    <xsl:apply-templates select=""/ns0:UnHandledErrors"" />
  </xsl:template>
  <xsl:template match=""/ns0:UnHandledErrors"">
    <ns0:Errors>
      <xsl:for-each select=""ns0:BTG_ErrorHandler_ErrorsTable"">
        <ns0:DBError>
          <xsl:if test=""@DBError_x0021_1_x0021_DateTimeStamp"">
            <xsl:attribute name=""DateTimeStamp"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_DateTimeStamp"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_ErrorType"">
            <xsl:attribute name=""ErrorType"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_ErrorType"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_RoutingFailureReportID"">
            <xsl:attribute name=""RoutingFailureReportID"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_RoutingFailureReportID"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_OutboundTransportLocation"">
            <xsl:attribute name=""OutboundTransportLocation"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_OutboundTransportLocation"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_SendPortName"">
            <xsl:attribute name=""SendPortName"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_SendPortName"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_ReceivePortName"">
            <xsl:attribute name=""ReceivePortName"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_ReceivePortName"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_InboundTransportLocation"">
            <xsl:attribute name=""InboundTransportLocation"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_InboundTransportLocation"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_MessageType"">
            <xsl:attribute name=""MessageType"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_MessageType"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_FailureCategory"">
            <xsl:attribute name=""FailureCategory"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_FailureCategory"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_FailureCode"">
            <xsl:attribute name=""FailureCode"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_FailureCode"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_Description"">
            <xsl:attribute name=""Description"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_Description"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_ArchivePath"">
            <xsl:attribute name=""ArchivePath"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_ArchivePath"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:if test=""@DBError_x0021_1_x0021_Handled"">
            <xsl:attribute name=""Handled"">
              <xsl:value-of select=""@DBError_x0021_1_x0021_Handled"" />
            </xsl:attribute>
          </xsl:if>
          <xsl:value-of select=""./text()"" />
        </ns0:DBError>
      </xsl:for-each>
      <xsl:value-of select=""./text()"" />
    </ns0:Errors>
  </xsl:template>
</xsl:stylesheet>";

		/// <summary>
		/// An empty ExtensionObjects list, so the stylesheet calls no external objects.
		/// </summary>
		[System.NonSerializedAttribute()]
		private const string _strArgList = @"<ExtensionObjects />";

		/// <summary>
		/// Type name of the source schema, which must match the first SchemaReference on this
		/// class.
		/// </summary>
		[System.NonSerializedAttribute()]
		private const string _strSrcSchemasList0 = @"BririMex.SylaZo.ErrorHandler.SQLService_UnhandledErrors";

		/// <summary>
		/// Type name of the target schema, which must match the second SchemaReference.
		/// </summary>
		[System.NonSerializedAttribute()]
		private const string _strTrgSchemasList0 = @"BririMex.SylaZo.ErrorHandler.UnhandledErrorsSchema";

		public override string XmlContent
		{
			get
			{
				return _strMap;
			}
		}

		public override string XsltArgumentListContent
		{
			get
			{
				return _strArgList;
			}
		}

		/// <summary>
		/// Returns a new one-element array on each call, built from the constant above.
		/// </summary>
		public override string[] SourceSchemas
		{
			get
			{
				string[] _SrcSchemas = new string [1];
				_SrcSchemas[0] = _strSrcSchemasList0;
				return _SrcSchemas;
			}
		}

		public override string[] TargetSchemas
		{
			get
			{
				string[] _TrgSchemas = new string [1];
				_TrgSchemas[0] = _strTrgSchemasList0;
				return _TrgSchemas;
			}
		}
	}

	/// <summary>
	/// Map from an ErrorMessage document into the request root of SQLService_InsertErrors_1, ready
	/// to be sent to BTGEH_InsertError.
	/// </summary>
	[SchemaReference(@"BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1+InsertErrorResquest",typeof(BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1.InsertErrorResquest))]
	[SchemaReference(@"BririMex.SylaZo.ErrorHandler.GTErrorSchema",typeof(BririMex.SylaZo.ErrorHandler.GTErrorSchema))]
	public sealed class ErrorToInsertErrorTrans : TransformBase
	{

        /// <summary>
        /// ArchivePath and Description are read from the text of Error's child elements and are
        /// always written, so a missing child gives an empty attribute. The other eight values are
        /// attributes of Error and are written only when present. Example: an Error with
        /// ErrorType="Routing" and a Description child holding "timeout" yields ArchivePath=""
        /// Description="timeout" ErrorType="Routing". The paths use no prefix, so they match Error
        /// elements in no namespace, and when there are several Error elements, value-of takes the
        /// first one.
        /// </summary>
        [System.NonSerializedAttribute()]
        private const string _strMap = @"<?xml version=""1.0"" encoding=""UTF-16""?>
<xsl:stylesheet xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" xmlns:msxsl=""urn:schemas-microsoft-com:xslt"" xmlns:var=""http://schemas.microsoft.com/BizTalk/2003/var"" exclude-result-prefixes=""msxsl var s0"" version=""1.0"" xmlns:ns0=""http://www.SyleVik.com/BTGErrorHandler/InsertErrors"" xmlns:s0=""http://www.SyleVik.com/ErrorHandler/ErrorSchema"">
  <xsl:output omit-xml-declaration=""yes"" method=""xml"" version=""1.0"" />
  <xsl:template match=""/"">
    <xsl:apply-templates select=""/s0:ErrorMessage"" />
  </xsl:template>
  <xsl:template match=""/s0:ErrorMessage"">
    <ns0:InsertErrorResquest>
      <ns0:BTGEH_InsertError>
        <xsl:attribute name=""ArchivePath"">
          <xsl:value-of select=""Error/ArchivePath/text()"" />
        </xsl:attribute>
        <xsl:attribute name=""Description"">
          <xsl:value-of select=""Error/Description/text()"" />
        </xsl:attribute>
        <xsl:if test=""Error/@ErrorType"">
          <xsl:attribute name=""ErrorType"">
            <xsl:value-of select=""Error/@ErrorType"" />
          </xsl:attribute>
        </xsl:if>
        <xsl:if test=""Error/@FailureCode"">
          <xsl:attribute name=""FailureCode"">
            <xsl:value-of select=""Error/@FailureCode"" />
          </xsl:attribute>
        </xsl:if>
        <xsl:if test=""Error/@InboundTransportLocation"">
          <xsl:attribute name=""InboundTransportLocation"">
            <xsl:value-of select=""Error/@InboundTransportLocation"" />
          </xsl:attribute>
        </xsl:if>
        <xsl:if test=""Error/@MessageType"">
          <xsl:attribute name=""MessageType"">
            <xsl:value-of select=""Error/@MessageType"" />
          </xsl:attribute>
        </xsl:if>
        <xsl:if test=""Error/@OutboundTransportLocation"">
          <xsl:attribute name=""OutboundTransportLocation"">
            <xsl:value-of select=""Error/@OutboundTransportLocation"" />
          </xsl:attribute>
        </xsl:if>
        <xsl:if test=""Error/@ReceivePortName"">
          <xsl:attribute name=""ReceivePortName"">
            <xsl:value-of select=""Error/@ReceivePortName"" />
          </xsl:attribute>
        </xsl:if>
        <xsl:if test=""Error/@RoutingFailureReportID"">
          <xsl:attribute name=""RoutingFailureReportID"">
            <xsl:value-of select=""Error/@RoutingFailureReportID"" />
          </xsl:attribute>
        </xsl:if>
        <xsl:if test=""Error/@SendPortName"">
          <xsl:attribute name=""SendPortName"">
            <xsl:value-of select=""Error/@SendPortName"" />
          </xsl:attribute>
        </xsl:if>
      </ns0:BTGEH_InsertError>
    </ns0:InsertErrorResquest>
  </xsl:template>
</xsl:stylesheet>";

        [System.NonSerializedAttribute()]
		private const string _strArgList = @"<ExtensionObjects />";

		[System.NonSerializedAttribute()]
		private const string _strSrcSchemasList0 = @"BririMex.SylaZo.ErrorHandler.GTErrorSchema";

		/// <summary>
		/// The '+' is the CLR way of naming a nested type. It refers to
		/// SQLService_InsertErrors_1.InsertErrorResquest, as in the SchemaReference above.
		/// </summary>
		[System.NonSerializedAttribute()]
		private const string _strTrgSchemasList0 = @"BririMex.SylaZo.ErrorHandler.SQLService_InsertErrors_1+InsertErrorResquest";

		public override string XmlContent
		{
			get
			{
				return _strMap;
			}
		}

		public override string XsltArgumentListContent
		{
			get
			{
				return _strArgList;
			}
		}

		/// <summary>
		/// Returns a new one-element array holding the source schema type name.
		/// </summary>
		public override string[] SourceSchemas
		{
			get
			{
				string[] _SrcSchemas = new string [1];
				_SrcSchemas[0] = _strSrcSchemasList0;
				return _SrcSchemas;
			}
		}

		public override string[] TargetSchemas
		{
			get
			{
				string[] _TrgSchemas = new string [1];
				_TrgSchemas[0] = _strTrgSchemasList0;
				return _TrgSchemas;
			}
		}
	}
	/// <summary>
	/// Empty type that carries only the attribute setting BPEL export to false for this module.
	/// </summary>
	[Microsoft.XLANGs.BaseTypes.BPELExportableAttribute(false)]
	public sealed class _MODULE_PROXY_
	{
	}

	/// <summary>
	/// Binds this message type to the ErrorMessage root in the ErrorSchema namespace, with one part
	/// named "part" of the wrapper type above. The part name and the index 0 here have to match the
	/// values used in __CreatePartWrappers.
	/// </summary>
	[Microsoft.XLANGs.BaseTypes.MessageTypeAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, @"BririMex.SylaZo.ErrorHandler.GTErrorSchema", new System.Type[] { typeof(BririMex.SylaZo.ErrorHandler.GTErrorSchema) }, new string[] { @"part" }, new System.Type[] { typeof(BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_GTErrorSchema__) }, 0, @"http://www.SyleVik.com/ErrorHandler/ErrorSchema#ErrorMessage")]
	[System.SerializableAttribute()]
	public sealed class __messagetype_BririMex_SylaZo_ErrorHandler_GTErrorSchema : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage
	{
		// Set in the constructor through __CreatePartWrappers, so the field is non-null once
		// construction finishes.
		public BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_GTErrorSchema__ part; // of type BririMex.SylaZo.ErrorHandler.GTErrorSchema

		// Creates the wrapper with this message as its owner and registers it under the same name
		// and index that the MessageTypeAttribute declares.
		private void __CreatePartWrappers()
		{
			part = new BririMex.SylaZo.ErrorHandler.__BririMex_SylaZo_ErrorHandler_GTErrorSchema__(this, "part", 0);
			AddPart("part", 0, part);
		}

		// The base constructor runs first, then the part is created and added. Without that call
		// the message would have no part for its content.
		public __messagetype_BririMex_SylaZo_ErrorHandler_GTErrorSchema(string msgName, Microsoft.XLANGs.Core.Context ctx) : base(msgName, ctx)
		{
			__CreatePartWrappers();
		}
	}
}
#pragma warning restore 647
