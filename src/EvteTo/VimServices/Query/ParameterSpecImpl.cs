using System;
using System.Xml;
using QuabeVia;
using QuabeVia.Utils;
using System.Collections.Generic;

namespace EvteTo.VimServices.Query
{
	/// <summary>
	/// A ParameterSpec is the specification for a particular parameter. It should be used via the Values
	/// object.
	/// This is an immutable value.
	/// External users should not attempt to implement this interface.
	/// <seealso cref="Values"/>
	/// <seealso cref="ValueSpec"/>
	/// </summary>
	internal class ParameterSpecImpl : ParameterSpec
	{
		private XmlElement mParameterSpec;
		private ImmutableList<ValueSpec> mValueSpecList;

		/// Set the spec
		internal ParameterSpecImpl(XmlElement parameterSpec)
		{
			mParameterSpec = parameterSpec;
			// With no <value> children the list is empty, not null.
			IList<ValueSpec> valueNodes = extractValueSpecNodes(parameterSpec);

			if (null != valueNodes)
			{
				mValueSpecList = new ImmutableList<ValueSpec>(valueNodes);
			}
		}

		private List<ValueSpec> extractValueSpecNodes(XmlElement parameterSpec)
		{
			XmlNodeList valueNodes = parameterSpec.SelectNodes("./value");
			if (null == valueNodes)
			{
				return null;
			}

			List<ValueSpec> specs = new List<ValueSpec>(valueNodes.Count);
			foreach (XmlNode valueNode in valueNodes)
			{
				specs.Add(new ValueSpecImpl(valueNode));
			}
			return specs;
		}

		/// Returns the value of the given tag of the parameter spec
		private string ValueForTag(string tag)
		{
			// Key and Type are required. A missing tag throws InvalidConstraintMetadata on each
			// read, not at construction.
			return Utils.ValueForTagInNode(mParameterSpec, tag, false);
		}

		/// Returns the key
		public string Key
		{
			get
			{
				return ValueForTag("key");
			}
		}

		/// Get the type
		public string Type
		{
			get
			{
				return ValueForTag("type");
			}
		}

		/// Get the role
		[Optional]
		public string Role
		{
			get
			{
				// Optional; returns null when the tag is absent.
				return Utils.ValueForTagInNode(mParameterSpec, "role", true);
			}
		}

		/// Get the property mapping
		[Optional]
		public PropertyMapping PropertyMapping
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		/// Get the value
		public ReadOnlyList<ValueSpec> Value
		{
			get
			{
				return mValueSpecList;
			}
		}
	}
}
