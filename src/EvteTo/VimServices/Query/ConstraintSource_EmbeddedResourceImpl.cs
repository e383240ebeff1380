using System;
using System.Xml;
using System.Collections.Generic;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query
{
	using EvteTo.VimServices.Query.Impl;
	
	/// <summary>
	/// This class, serving as a data source , loads all the metadata from the embedded resources
	/// Not for external use.
	/// </summary>
	internal class ConstraintSource_EmbeddedResourceImpl : ConstraintSource
	{
		#region Constants and Fields
		private const string METADATA_RES_NAMESPACE = "EvteTo.VimServices.Query.Impl.Data";
		private Dictionary<string, List<Constraint>> _constraintMap;
		private ReadOnlyList<PropertyMapping> _propertyMappings;
		private ReadOnlyList<TypeMapping> _typeMappings;
		private ReadOnlyList<TypeRelationship> _typeRelationships;
		private ReadOnlyList<XQueryFunction> _xQueryFunctionDefinitions;
		#endregion

		/// <summary>
		/// Loads an xml resource for this assembly.
		/// </summary>
		/// <param name="resourceNamespace">Resource  namespace.</param>
		/// <param name="resourceFileName">Resource name.</param>
		/// <returns>The xml document representing the resource.</returns>
		private static XmlDocument LoadXmlResource(string resourceNamespace, string resourceFileName)
		{
			return ResourceUtils.LoadXmlResource(resourceNamespace, resourceFileName);
		}

		/// <summary>
		/// Loads all the constraints from the resources
		/// </summary>
		private void LoadConstraintsMetadata()
		{
			XmlDocument doc = LoadXmlResource(METADATA_RES_NAMESPACE, "constraints");
			// The map is assigned before it is filled. If a constraint throws partway through, the
			// partial map stays and is never reloaded.
			_constraintMap = new Dictionary<string, List<Constraint>>();
			XmlNodeList constraintNodes = doc.DocumentElement.SelectNodes("./constraint");

			foreach (XmlElement constraint in constraintNodes)
			{
				LoadConstraint(constraint);
			}
		}

		/// <summary>
		/// Loads a single constraint and files it under its target.
		/// </summary>
		/// <param name="constraint">the constraint to load</param>
		private void LoadConstraint(XmlElement constraint)
		{
			// A "skip" attribute with any value drops the constraint.
			if (constraint.HasAttribute("skip"))
				return;
			Constraint constraintObject = new ConstraintImpl(constraint);

			// Constraints sharing a target accumulate in document order.
			string target = constraintObject.Target;
			List<Constraint> constraints = null;
			if (!_constraintMap.ContainsKey(target))
			{
				constraints = new List<Constraint>();
				_constraintMap.Add(target, constraints);
			}
			else
			{
				constraints = _constraintMap[target];
			}
			constraints.Add(constraintObject);
		}

		/// <summary>
		/// Initializes the metadata from the resources
		/// </summary>
		private void LoadPropertiesMetadata()
		{
			XmlDocument doc = LoadXmlResource(METADATA_RES_NAMESPACE, "properties");

			XmlNodeList nodes = doc.DocumentElement.SelectNodes("./propertyMapping");
			List<PropertyMapping> propMappings = new List<PropertyMapping>(nodes.Count);
			foreach (XmlNode pointer in nodes)
			{
				propMappings.Add(new PropertyMappingImpl(pointer));
			}

			_propertyMappings = new ImmutableList<PropertyMapping>(propMappings);
		}

		/// <summary>
		/// Initializes the metadata from the resources
		/// </summary>
		private void LoadTypesMetadata()
		{
			XmlDocument doc = LoadXmlResource(METADATA_RES_NAMESPACE, "types");

			XmlNodeList nodes = doc.DocumentElement.SelectNodes("./typeMapping");
			List<TypeMapping> typeMappings = new List<TypeMapping>(nodes.Count);
			foreach (XmlNode pointer in nodes)
			{
				typeMappings.Add(new TypeMappingImpl(pointer));
			}
			_typeMappings = new ImmutableList<TypeMapping>(typeMappings);
		}

		/// <summary>
		/// Initializes the metadata from the resources
		/// </summary>
		private void LoadTypeRelationsMetadata()
		{
			XmlDocument doc = LoadXmlResource(METADATA_RES_NAMESPACE, "relationships");

			XmlNodeList nodes = doc.DocumentElement.SelectNodes("./typeRelationship");
			List<TypeRelationship> relns = new List<TypeRelationship>(nodes.Count);
			foreach (XmlNode pointer in nodes)
			{
				relns.Add(new TypeRelationshipImpl(pointer));
			}

			_typeRelationships = new ImmutableList<TypeRelationship>(relns);
		}

		/// <summary>
		/// Initializes the XQuery function definitions from the resources
		/// </summary>
		private void LoadXQueryFunctionDefinitionsMetadata()
		{
			XmlDocument doc = LoadXmlResource(METADATA_RES_NAMESPACE, "functions");

			// With no root element the field stays null, so XQueryFunctions returns null and tries
			// the load again on every access.
			if (null != doc.DocumentElement)
			{
				XmlNodeList definitions = doc.DocumentElement.SelectNodes("./definition");
				List<XQueryFunction> xqueryFunctionDefinitions = new List<XQueryFunction>(definitions.Count);

				foreach (XmlNode definition in definitions)
				{
					xqueryFunctionDefinitions.Add(new XQueryFunctionImpl(definition));
				}

				_xQueryFunctionDefinitions = new ImmutableList<XQueryFunction>(xqueryFunctionDefinitions);
			}
		}
		#region ConstraintSource Members

		public ReadOnlyList<Constraint> ConstraintsFor(string target)
		{
			if (_constraintMap == null)
			{
				LoadConstraintsMetadata();
			}

			// Return a list of all constraints in the registry
			if (null == target || target == "Object")
			{
				List<Constraint> mdsAll = new List<Constraint>();
				foreach (List<Constraint> mds in _constraintMap.Values)
				{
					mdsAll.AddRange(mds);
				}
				return new ImmutableList<Constraint>(mdsAll);
			}
			// An unknown target gives an empty list, never null.
			if (!_constraintMap.ContainsKey(target))
			{
				return new ImmutableList<Constraint>(new List<Constraint>(0));
			}

			return new ImmutableList<Constraint>(_constraintMap[target]);
		}// ConstraintsFor()


		public ReadOnlyList<PropertyMapping> PropertyMappings
		{
			get
			{
				if (null == _propertyMappings)
				{
					LoadPropertiesMetadata();
				}
				return _propertyMappings;
			}
		}

		public ReadOnlyList<TypeMapping> TypeMappings
		{
			get
			{
				if (null == _typeMappings)
				{
					LoadTypesMetadata();
				}
				return _typeMappings;
			}
		}

		public ReadOnlyList<TypeRelationship> TypeRelationships
		{
			get
			{
				if (null == _typeRelationships)
				{
					LoadTypeRelationsMetadata();
				}
				return _typeRelationships;
			}
		}

		/// <summary>
		/// Returns the XQuery helper function definitions
		/// </summary>
		/// <value>The XQuery helper functions</value>
		public ReadOnlyList<XQueryFunction> XQueryFunctions
		{
			get
			{
				if (_xQueryFunctionDefinitions == null)
				{
					LoadXQueryFunctionDefinitionsMetadata();
				}
				return _xQueryFunctionDefinitions;
			}
		}
		#endregion
	}
}
