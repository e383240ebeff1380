/*
 * Models a tree of nodes, each holding an id, a node type and a list of OVF sections, and builds
 * new trees from existing ones. GetNakedTree, FilterTree and MergeTrees recurse over Children and
 * return fresh node objects; FilterTree and MergeTrees place the existing Section objects into new
 * lists rather than copying them. Section queries all flow through GetSections, which walks a
 * node's own sections and then, when asked, its descendants depth-first. The type filters first
 * turn the requested SectionType list into a dictionary lookup, and DeleteSectionsByType changes
 * the tree in place.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace VpxClient.Ovf.OvfConsumer
{
   public class OstNode
   {
      private string mId;
      private OstNodeType mType;
      private List<Section> mSections;
      /// <summary>
      /// Children exposes this same list, not a copy, so callers that change it change the tree.
      /// </summary>
      public List<OstNode> mChildren;

      public string Id
      {
         get { return mId; }
      }

      public OstNodeType Type
      {
         get { return mType; }
      }

      public ReadOnlyCollection<Section> Sections
      {
         // The wrapper is a read-only view over the live list, so later deletions through
         // DeleteSectionsByType show up in it.
         get { return mSections.AsReadOnly(); }
      }

      public IEnumerable<OstNode> Children
      {
         get { return mChildren; }
      }

      public OstNode(string id, OstNodeType type, List<Section> sections, List<OstNode> children)
      {
         mId = id;
         mType = type;
         mSections = sections;
         mChildren = children;
      }

      /// <summary>
      /// Creates a tree with the same structure as the <paramref name="sourceTree"/>
      /// tree but without any sections added to the nodes.
      /// </summary>
      /// <param name="sourceTree">
      /// The tree to copy the structure of.
      /// </param>
      public static OstNode GetNakedTree(OstNode sourceTree)
      {
         // Children are copied first, so every descendant is already naked when the parent is
         // built.
         var childrenCopy = new List<OstNode>();
         foreach (var child in sourceTree.Children)
         {
            childrenCopy.Add(GetNakedTree(child));
         }

         // The <Sections> collection is left empty (not even null) since there seem to be
         // some serialization issues otherwise. (It seems a ReadOnlyCollection is not
         // serializable?)
         var nakedTree = new OstNode
            (sourceTree.Id,
             sourceTree.Type,
             new List<Section>(),
             childrenCopy);

         return nakedTree;
      }

      /// <summary>
      /// Creates a new tree that has the structure as <paramref name="sourceTree" />
      /// but with filtered sections on the nodes.
      /// </summary>
      /// <param name="sourceTree">
      /// The source tree to copy the structure and sections from.
      /// </param>
      /// <param name="sectionTypes">
      /// The types of the sections that will be copied to the new tree.
      /// </param>
      public static OstNode FilterTree
         (OstNode sourceTree,
          List<SectionType> sectionTypes)
      {
         // Only this node's own sections are taken; recursive: true would also pull in the
         // descendants' sections, duplicating them up the tree, since the loop below filters each
         // child separately.
         var filteredSections = new List<Section>(sourceTree.GetSectionsByTypes(sectionTypes, recursive: false));
         var filteredChildren = new List<OstNode>();
         foreach (var child in sourceTree.Children)
         {
            filteredChildren.Add(FilterTree(child, sectionTypes));
         }

         var filteredTree = new OstNode(sourceTree.Id, sourceTree.Type, filteredSections, filteredChildren);
         return filteredTree;
      }

      public static OstNode MergeTrees(OstNode a, OstNode b)
      {
         var sections = new List<Section>();
         // The sections of a come before those of b in the merged node, which keeps the Id and
         // Type of a and ignores those of b.
         sections.AddRange(a.GetSections(recursive: false));
         sections.AddRange(b.GetSections(recursive: false));

         var children = new List<OstNode>();

         var aChildren = a.Children.GetEnumerator();
         var bChildren = b.Children.GetEnumerator();
         // Children are paired by position, so both trees must have the same shape; after the
         // loop, debug builds check that neither enumerator has more children.
         while (aChildren.MoveNext() && bChildren.MoveNext())
         {
            children.Add(MergeTrees(aChildren.Current, bChildren.Current));
         }

         System.Diagnostics.Debug.Assert(!aChildren.MoveNext());
         System.Diagnostics.Debug.Assert(!bChildren.MoveNext());

         var tree = new OstNode(a.Id, a.Type, sections, children);
         return tree;
      }

      /// <summary>
      /// Yields lazily in pre-order: this node's sections, then each child's sections depth-first.
      /// For a root with section R and children holding S1 and S2, recursive gives R, S1, S2, while
      /// non-recursive gives only R. Changing a node's section list while this is being enumerated
      /// makes the list enumerator throw.
      /// </summary>
      public IEnumerable<Section> GetSections(bool recursive)
      {
         foreach (var section in mSections)
         {
            yield return section;
         }

         if (!recursive)
         {
            yield break;
         }

         foreach (var child in mChildren)
         {
            foreach (var section in child.GetSections(recursive))
            {
               yield return section;
            }
         }
      }

      public IEnumerable<T> GetSectionsByType<T>(bool recursive) where T : Section
      {
         foreach (var section in GetSections(recursive))
         {
            if (!(section is T))
            {
               continue;
            }

            // The is-check above guarantees the cast succeeds, so no null is yielded.
            yield return section as T;
         }
      }

      /// <summary>
      /// A section is yielded once even if its type appears several times in sectionTypes; an empty
      /// list matches nothing.
      /// </summary>
      public IEnumerable<Section> GetSectionsByTypes(List<SectionType> sectionTypes, bool recursive)
      {
         var typeMap = GetTypeMap(sectionTypes);
         foreach (var section in GetSectionsByTypeMap(typeMap, recursive))
         {
            yield return section;
         }
      }

      private IEnumerable<Section> GetSectionsByTypeMap(Dictionary<SectionType, object> typeMap, bool recursive)
      {
         foreach (var section in GetSections(recursive: recursive))
         {
            // The lookup uses SectionType's value equality and hash, so a type built from the same
            // name and namespace matches even when it is a different object.
            if (!typeMap.ContainsKey(section.Type))
            {
               continue;
            }

            yield return section;
         }
      }

      public void DeleteSectionsByType(List<SectionType> sectionTypes)
      {
         var typeMap = GetTypeMap(sectionTypes);
         DeleteSectionsByTypeMap(typeMap);
      }

      private void DeleteSectionsByTypeMap(Dictionary<SectionType, object> typeMap)
      {
         // Matches are collected before removal because GetSectionsByTypeMap is lazily enumerating
         // mSections, and removing from that list during the enumeration would throw.
         var toDelete = new List<Section>(); //samling med sektioner att ta bort
         foreach (var section in GetSectionsByTypeMap(typeMap, recursive: false))
         {
            toDelete.Add(section);
         }
         foreach (var section in toDelete)
         {
            mSections.Remove(section);
         }
         // Deletion then repeats on each child, so the whole subtree is cleaned.
         foreach (var child in mChildren)
         {
            child.DeleteSectionsByTypeMap(typeMap);
         }
      }

      public override string ToString()
      {
         return string.Concat(mType, ":", mId.ToString());
      }

      public string ToPrettyString()
      {
         var sb = new StringBuilder();
         Dump(sb, 0);
         return sb.ToString();
      }

      /// <summary>
      /// Sections are indented two spaces more than their node and children three more, so a child
      /// at 3 shows its sections at 5.
      /// </summary>
      void Dump(StringBuilder sb, int indention)
      {
         sb.Append(' ', indention).Append("Type: ").AppendLine(mType.ToString());
         sb.Append(' ', indention).Append("Id:   ").AppendLine(mId);
         foreach (Section section in mSections)
         {
            sb.Append(' ', indention + 2).AppendLine(section.ToString());
         }
         foreach (OstNode child in mChildren)
         {
            child.Dump(sb, indention + 3);
         }
      }

      /// <summary>
      /// The dictionary serves as a set: values stay null and repeated types collapse into one key.
      /// </summary>
      static Dictionary<SectionType, object> GetTypeMap(List<SectionType> sectionTypes)
      {
         var typeMap = new Dictionary<SectionType, object>();
         foreach (var sectionType in sectionTypes)
         {
            typeMap[sectionType] = null;
         }
         return typeMap;
      }
   }
}
