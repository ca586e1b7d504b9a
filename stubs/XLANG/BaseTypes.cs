// Stand-in for BizTalk Server's Microsoft.XLANGs.BaseTypes (the attributes, schema and map bases, the
// context property classes and the exceptions the compiled orchestrations name), which can't be had here.
using System;

namespace Microsoft.XLANGs.BaseTypes
{
    public enum EXLangSAccess { eInternal, ePublic }
    public enum EXLangSServiceInfo { eNone }
    public enum EXLangSMessageInfo { eNone, eThirdKind }
    public enum EXLangPredicateOperator { eExists }
    public enum EXLangSCallCompensationInfo { eNone, eHasRequestResponse }
    public enum Polarity { implements, uses }
    public enum SchemaTypeEnum { Document }

    [Flags]
    public enum EXLangSParameter { ePort = 1, eImplements = 2, eUses = 4, eDynamic = 8 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class XLangAttribute : Attribute
    {
    }

    public sealed class ServiceAttribute : XLangAttribute { public ServiceAttribute(EXLangSAccess access, EXLangSServiceInfo info) { } }
    public sealed class StaticSubscriptionAttribute : XLangAttribute { public StaticSubscriptionAttribute(int index, string port, string operation, int a, int b, bool activates) { } }
    public sealed class ServicePortsAttribute : XLangAttribute { public ServicePortsAttribute(EXLangSParameter[] flags, Type[] types, string[] names, Type[] bindings) { } }
    public sealed class ServiceCallTreeAttribute : XLangAttribute { public ServiceCallTreeAttribute(Type[] invoked, Type[] called, Type[] execed) { } }
    public sealed class ActivationPredicateAttribute : XLangAttribute { public ActivationPredicateAttribute(int index, bool[] and, Type[] properties, EXLangPredicateOperator[] operators, object[] values) { } }
    public sealed class BPELExportableAttribute : XLangAttribute { public BPELExportableAttribute(bool exportable) { } }
    public sealed class PortAttribute : XLangAttribute { public PortAttribute(EXLangSParameter flags) { } }
    public sealed class DirectBindingAttribute : XLangAttribute { }
    public sealed class LogicalBindingAttribute : XLangAttribute { }
    public sealed class PhysicalBindingAttribute : XLangAttribute { public PhysicalBindingAttribute(Type pipeline) { } }
    public sealed class CallCompensationAttribute : XLangAttribute { public CallCompensationAttribute(EXLangSCallCompensationInfo info, string[] a, string[] b) { } }
    public sealed class PortTypeAttribute : XLangAttribute { public PortTypeAttribute(EXLangSAccess access, string name) { } }
    public sealed class PortTypeOperationAttribute : XLangAttribute { public PortTypeOperationAttribute(string name, Type[] messages, string[] faults) { } }
    public sealed class MessageTypeAttribute : XLangAttribute
    {
        public MessageTypeAttribute(EXLangSAccess access, EXLangSMessageInfo info, string name, Type[] partTypes, string[] partNames, Type[] partWrappers, int bodyPart, string messageType) { }
    }
    public sealed class SchemaTypeAttribute : XLangAttribute { public SchemaTypeAttribute(SchemaTypeEnum type) { } }
    public sealed class SchemaAttribute : XLangAttribute { public SchemaAttribute(string targetNamespace, string rootElement) { } }
    public sealed class SchemaRootsAttribute : XLangAttribute { public SchemaRootsAttribute(string[] roots) { } }
    public sealed class SchemaReferenceAttribute : XLangAttribute { public SchemaReferenceAttribute(string name, Type schema) { } }

    /// <summary>
    /// A schema: its XSD text and root elements.
    /// </summary>
    public abstract class SchemaBase
    {
        public abstract string XmlContent { get; }
        public abstract string[] RootNodes { get; }
        protected abstract object RawSchema { get; set; }
    }

    /// <summary>
    /// A map: its XSLT, the XSLT's extension objects and the schemas it maps from and to.
    /// </summary>
    public abstract class TransformBase
    {
        public abstract string XmlContent { get; }
        public abstract string XsltArgumentListContent { get; }
        public abstract string[] SourceSchemas { get; }
        public abstract string[] TargetSchemas { get; }
    }

    /// <summary>
    /// A message context property (the key of a value in a message's context).
    /// </summary>
    public abstract class MessageContextPropertyBase
    {
    }

    /// <summary>
    /// The address of a dynamic send port.
    /// </summary>
    public sealed class Address : MessageContextPropertyBase
    {
    }

    public class MissingPropertyException : Exception
    {
        public MissingPropertyException(Type property)
            : base(string.Format("There is no value associated with the property '{0}' in the message.", property.FullName))
        {
        }
    }
}
