/*
 * Creates search services and builds query specifications from a search service's factory and
 * constraint space. Each powered-on and fault-tolerance builder funnels into an overload taking a
 * PropertyDescriptor. That overload looks up the relationship for the property and ANDs a
 * relational constraint, which leads to the given object, with a comparison on a virtual machine
 * runtime property. The string, PropertyPath, pool and host overloads only pick or resolve that
 * descriptor first. The cluster and generic builders gather constraints from ConstraintCreator
 * instances and skip any that yield null, while ToMatchedEntities turns a results page into the
 * managed entities it matched.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimServices.Query;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Search.Impl;
using VmomiSupport;
using Vmomi;
using VimServices = EvteTo.VimServices;
using MetaTypes = VmomiSupport.MetaTypes;
namespace EvteTo.VimServices.Search {
    public class Utils {
       /// <summary>
       /// Assigned by the static constructor, which runs before any other member of Utils is first
       /// used.
       /// </summary>
       public static PropertyDescriptor VcIdPropertyDescriptor;
       /// <summary>
       /// The descriptor's path is set to the service content property.
       /// </summary>
       static Utils()
       {
          PropertyDescriptorInternal descriptor = new PropertyDescriptorImpl();
          descriptor.PathSpec = MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content;
          // The descriptor is built through its internal interface so that PathSpec can be set,
          // and callers only see it as the public PropertyDescriptor.
          VcIdPropertyDescriptor = descriptor;
       }
       public static SearchService NewSearchService(Service startupService, LoginSpec loginSpec) {
         // The internal interface is used here because it exposes RedirectTo; the caller gets the
         // service back as a plain SearchService.
         SearchServiceInternal service = new SearchServiceImpl();
         service.RedirectTo(startupService, loginSpec);
         // Each new search service gets its own constraint source from the query factory.
         service.ConstraintSpace.Source = Query.Factory.NewConstraintSource();
         return service;
      }
      public static VimServerSpec NewVimServerSpec() {
         return new VimServerSpecImpl();
      }
      /// <summary>
      /// Null gives an empty list; results whose matched object is not a managed entity are
      /// dropped.
      /// </summary>
      public static List<Vmomi.ManagedEntity> ToMatchedEntities(ResultsPage resultsPage) {
         if (resultsPage == null) {
            return new List<Vmomi.ManagedEntity>(0);
         }
         ResultItem[] results = resultsPage.Results;
         // The capacity is the full result count, which is an upper bound because non-entity
         // results are skipped; a page of 5 results with 2 non-entities yields a list of 3.
         List<Vmomi.ManagedEntity> matchedEntities = new List<Vmomi.ManagedEntity>(results.Length);
         foreach (ResultItem result in results) {
            if (result.MatchedObject is Vmomi.ManagedEntity) {
               matchedEntities.Add((Vmomi.ManagedEntity) result.MatchedObject);
            }
         }
         return matchedEntities;
      }
      public static QuerySpec QuerySpecForPoweredOnVMs(SearchService searchService,
                                                       object obj, PropertyPath propPath) {
         // Resolves the descriptor from the path alone, then defers to the PropertyDescriptor
         // overload; unlike the string overload, it has no null check on obj.
         PropertyDescriptor prop =
               searchService.ConstraintSpace.PropertyDescriptorFor(propPath);
         return QuerySpecForPoweredOnVMs(searchService, obj, prop);
      }
      /// <summary>
      /// A null object returns null rather than building a query with no identity target.
      /// </summary>
      public static QuerySpec QuerySpecForPoweredOnVMs(SearchService searchService,
                                                       object obj, string propName) {
         if (obj == null) {
            return null;
         }
         // The name is resolved against VirtualMachine, so propName has to be a virtual machine
         // property such as resourcePool or ancestorRp.
         PropertyDescriptor prop =
               searchService.ConstraintSpace.PropertyDescriptorFor(typeof(Vmomi.VirtualMachine),
                                                                   propName);
         return QuerySpecForPoweredOnVMs(searchService, obj, prop);
      }
      /// <summary>
      /// Builds "VMs related through prop to obj AND powered on"; prop has to name a relationship
      /// that ends at obj for the identity constraint to match.
      /// </summary>
      public static QuerySpec QuerySpecForPoweredOnVMs(SearchService searchService, object obj,
                                                       PropertyDescriptor prop) {
         Factory factory = searchService.Factory;
         QuerySpec query = factory.NewQuerySpec();
         CompositeConstraint compConstraint = factory.NewCompositeConstraint();
         // The composite is attached before it is filled; the constraints added below reach the
         // query through that same reference.
         query.Constraint = compConstraint;
         SimplePropertyConstraint propConstraint = factory.NewSimplePropertyConstraint();
         propConstraint.ComparisonOperator = ComparisonOperator.equals;
         propConstraint.ObjectProperty = MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState;
         // The one-element array holds the only value compared, so a machine matches only when its
         // power state equals poweredOn.
         propConstraint.ComparativeValues = new object[] { Vmomi.VirtualMachine.PowerState.poweredOn };
         ObjectIdentityConstraint identityConstraint = factory.NewObjectIdentityConstraint();
         // The identity constraint pins the far end of the relationship to obj itself rather than
         // to any object of its type.
         identityConstraint.Target = obj;
         // The relationship found for prop lets the relational constraint step from a virtual
         // machine across prop to the object that the nested identity constraint matches.
         TypeRelationDescriptor typeRelation = searchService.ConstraintSpace.RelationshipDescriptorFor(prop);
         RelationalConstraint relationalConstraint = factory.NewRelationalConstraint();
         relationalConstraint.NestedConstraint = identityConstraint;
         relationalConstraint.TypeRelationSpec.Add(typeRelation);
         compConstraint.Add(relationalConstraint);
         compConstraint.Add(propConstraint);
         // With And, both children must hold; a powered-off machine in the given pool is therefore
         // left out.
         compConstraint.Conjoiner = ConstraintConjoiner.And;
         return query;
      }
      public static QuerySpec QuerySpecForPoweredOnVMs(SearchService searchService, Vmomi.ResourcePool rp, bool recursive) {
         // The recursive form constrains on "ancestorRp", so virtual machines in nested pools
         // match as well.
         string RESOURCE_POOL_PROP = recursive ? "ancestorRp" : "resourcePool";
         // rp is passed as obj, so a null rp makes the string overload return null instead of a
         // query.
         return QuerySpecForPoweredOnVMs(searchService, rp, RESOURCE_POOL_PROP);
      }
      public static QuerySpec QuerySpecForPoweredOnVMs(SearchService searchService, Vmomi.HostSystem host) {
         // The host path is a PropertyPath, so this call resolves the descriptor through the path
         // overload.
         return QuerySpecForPoweredOnVMs(searchService,
                                         host,
                                         MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host);
      }
      public static QuerySpec QuerySpecForFtVMs(SearchService searchService, Vmomi.HostSystem host) {
         return QuerySpecForFtVMs(searchService,
                                         host,
                                         MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host);
      }
      public static QuerySpec QuerySpecForFtVMs(SearchService searchService,
                                                       object obj, PropertyPath propPath) {
         PropertyDescriptor prop =
               searchService.ConstraintSpace.PropertyDescriptorFor(propPath);
         return QuerySpecForFtVMs(searchService, obj, prop);
      }
      /// <summary>
      /// Has the same shape as the powered-on query, but matches a fault tolerance state other than
      /// notConfigured.
      /// </summary>
      public static QuerySpec QuerySpecForFtVMs(SearchService searchService, object obj,
                                                       PropertyDescriptor prop) {
         Factory factory = searchService.Factory;
         QuerySpec query = factory.NewQuerySpec();
         CompositeConstraint compConstraint = factory.NewCompositeConstraint();
         query.Constraint = compConstraint;
         SimplePropertyConstraint propConstraint = factory.NewSimplePropertyConstraint();
         // notEquals against notConfigured keeps every virtual machine whose fault tolerance state
         // has any other value.
         propConstraint.ComparisonOperator = ComparisonOperator.notEquals;
         propConstraint.ObjectProperty = MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.FaultToleranceState;
         propConstraint.ComparativeValues = new object[] { Vmomi.VirtualMachine.FaultToleranceState.notConfigured };
         ObjectIdentityConstraint identityConstraint = factory.NewObjectIdentityConstraint();
         identityConstraint.Target = obj;
         TypeRelationDescriptor typeRelation = searchService.ConstraintSpace.RelationshipDescriptorFor(prop);
         RelationalConstraint relationalConstraint = factory.NewRelationalConstraint();
         relationalConstraint.NestedConstraint = identityConstraint;
         relationalConstraint.TypeRelationSpec.Add(typeRelation);
         compConstraint.Add(relationalConstraint);
         compConstraint.Add(propConstraint);
         compConstraint.Conjoiner = ConstraintConjoiner.And;
         return query;
      }
      /// <summary>
      /// Hosts or virtual machines under the cluster; a creator returning null is skipped, and if
      /// both are null the composite is left empty.
      /// </summary>
      public static QuerySpec QuerySpecClusterDescendants(SearchService searchService,
                                                          Vmomi.ClusterComputeResource cluster) {
         Factory factory = searchService.Factory;
         CompositeConstraint compConstraint = factory.NewCompositeConstraint();
         // With Or, an object matches when it is either a host or a virtual machine found by one
         // of the two creators below.
         compConstraint.Conjoiner = ConstraintConjoiner.Or;
         // Each creator is given the cluster and one target type and builds the descendant
         // constraint for that type.
         ConstraintCreator creator = new DescendantsConstraintCreator(searchService,
                                                                      cluster, typeof(Vmomi.HostSystem));
         Constraint p = creator.CreateConstraint();
         if (p != null) {
            compConstraint.Add(p);
         }
         // The same variable is reused for the second creator; the order of the two adds fixes the
         // order of the Or terms.
         creator = new DescendantsConstraintCreator(searchService,
                                                    cluster, typeof(Vmomi.VirtualMachine));
         p = creator.CreateConstraint();
         if (p != null) {
            compConstraint.Add(p);
         }
         QuerySpec query = factory.NewQuerySpec();
         query.Constraint = compConstraint;
         return query;
      }
      /// <summary>
      /// ANDs every non-null constraint that the creators produce; the search target is set on the
      /// composite.
      /// </summary>
      public static QuerySpec BuildQuerySpec(Factory factory,
                                             IEnumerable<ConstraintCreator> creators,
                                             Type searchTarget) {
         CompositeConstraint compositeConstraint = factory.NewCompositeConstraint();
         compositeConstraint.Conjoiner = ConstraintConjoiner.And;
         // Creators are asked in enumeration order, and that order becomes the order of the And
         // terms.
         foreach (ConstraintCreator creator in creators) {
            Constraint oc = creator.CreateConstraint();
            if (oc != null) {
               compositeConstraint.Add(oc);
            }
         }
         // The search target is set even when no creator produced a constraint, so an empty
         // composite still names the type being searched.
         compositeConstraint.SearchTarget = searchTarget;
         QuerySpec querySpec = factory.NewQuerySpec();
         querySpec.Constraint = compositeConstraint;
         return querySpec;
      }
    }
}
