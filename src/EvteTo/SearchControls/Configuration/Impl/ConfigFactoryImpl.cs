/*
 * The configuration model behind a search spec. A factory creates search object types, leaf and
 * composite properties, tokens and icon lists, and abstract bases supply the name, display name,
 * tag, type name and owner link. A property-owner base keeps a list of child properties. Object
 * types hold the spec that created them, so their icons go into the spec's shared icon list. Leaf
 * properties carry tokens but refuse children, while composite properties carry children but no
 * tokens.
 */
using System.Collections.Generic;
using System.Drawing;
using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Configuration.Impl {

   internal class ConfigFactoryImpl : ConfigFactory { 

      /// <summary>
      /// Given to every object type this factory creates; those types reach the spec's IconList in
      /// SetIcon.
      /// </summary>
      readonly SearchSpec _spec;

      public ConfigFactoryImpl(SearchSpec spec) {
         _spec = spec;
      }

      public SearchPropertyInfo NewProperty() {
         return new SearchPropertyInfoImpl();
      }

      public SearchPropertyInfo NewCompositeProperty() {
         return new CompositeSearchPropertyInfoImpl();
      }

      public SearchObjectType NewSearchType() {
         return new SearchObjectTypeImpl(_spec);
      }

      public SearchPropertyTokenInfo NewToken(System.Type tokenType) {
         return new SearchPropertyTokenInfoImpl(tokenType);
      }

      public IconList NewIconList(Bitmap icons, int iconsCount, Color transperantColor) {
         return new IconListImpl(icons, iconsCount, transperantColor);
      }
   }

   /// <summary>
   /// Plain get/set storage for name, display name, tag and type name; all of them are null until
   /// set.
   /// </summary>
   internal abstract class VisualEntityImpl : VisualEntity {
      #region VisualEntity Members

      public string Name {
         get { return mPropertyName; }
         set { mPropertyName = value; }
      }

      public string DisplayName {
         get { return mDisplayName; }
         set { mDisplayName = value; }
      }

      public object Tag {
         get { return mTag; }
         set { mTag = value; }
      }
      #endregion

      public string TypeName {
         get { return mTypeName; }
         set { mTypeName = value; }
      }

      string mTypeName;

      object mTag;
      string mPropertyName;
      string mDisplayName;

      protected VisualEntityImpl() {
      }
   }

   /// <summary>
   /// Only stores the owner link; nothing here keeps it in step with an owner's property list, so
   /// callers set it themselves.
   /// </summary>
   internal abstract class ChildEntityImpl : VisualEntityImpl, ChildEntity {
      public PropertyOwner Owner {
         get { return mOwner; }
         set { mOwner = value; }
      }

      PropertyOwner mOwner;
   }

   internal abstract class PropertyOwnerImpl : ChildEntityImpl, PropertyOwner {
      public System.Collections.ObjectModel.ReadOnlyCollection<SearchPropertyInfo> Properties {
         // AsReadOnly wraps the live list, so a collection obtained earlier shows later additions
         // and removals, and callers cannot change the list through it.
         get { return mProperties.AsReadOnly(); }
      }

      public virtual void AddProperty(SearchPropertyInfo property) {
         mProperties.Add(property);
      }

      public virtual void AddPropertyRange(IEnumerable<SearchPropertyInfo> properties) {
         mProperties.AddRange(properties);
      }

      /// <summary>
      /// List.Remove removes only the first matching entry and does nothing if the property is
      /// absent.
      /// </summary>
      public virtual void RemoveProperty(SearchPropertyInfo property) {
         mProperties.Remove(property);
      }

      public virtual void ClearProperties() {
         mProperties.Clear();
      }

      readonly List<SearchPropertyInfo> mProperties = new List<SearchPropertyInfo>();
   }

   /// <summary>
   /// A new instance has an empty title and default search text, both flags false and icon index 0.
   /// </summary>
   internal class SearchObjectTypeImpl : PropertyOwnerImpl, SearchObjectType {
      readonly SearchSpec mSpec;
      string mTitle = string.Empty;
      int mIconIndex;
      bool mDefault;
      bool mAllowEmptySearch;
      string mDefaultSearchText = "";
      public SearchObjectTypeImpl(SearchSpec searchSpec) {
         mSpec = searchSpec;
      }

      #region SearchObjectType Members

      public SearchableType Type {
         get { return (SearchableType)mIconIndex; }
      }

      public string Title {
         get { return mTitle; }
         set { mTitle = value; }
      }

      public int IconIndex {
         get { return mIconIndex; }
         set { mIconIndex = value; }
      }

      public bool Default {
         get { return mDefault; }
         set { mDefault = value; }
      }

      public bool AllowEmptySearch {
         get { return mAllowEmptySearch; }
         set { mAllowEmptySearch = value; }
      }

      public void SetIcon(Image icon, Color transparentColor) {
         // mSpec.IconList must be set before this is called; the icon's index in that list becomes
         // IconIndex, e.g. adding to a list that already holds 10 icons stores 10.
         IconIndex = mSpec.IconList.Add(icon, transparentColor);
      }

      public string DefaultSearchText {
         get { return mDefaultSearchText; }
         set { mDefaultSearchText = value; }
      }
      #endregion
   }

   internal class SearchPropertyInfoImpl : ChildEntityImpl, SearchPropertyInfo {

      #region SearchPropertyInfo Members

      public IList<SearchPropertyTokenInfo> Tokens {
         get { return mTokens; }
         // A null value is replaced by a new empty list, so Tokens never returns null.
         set {
            IList<SearchPropertyTokenInfo> obj = value;
            if (obj == null) {
               obj = new List<SearchPropertyTokenInfo>();
            }
            mTokens = obj;
         }
      }

      IList<SearchPropertyTokenInfo> mTokens = new List<SearchPropertyTokenInfo>();

      public System.Collections.ObjectModel.ReadOnlyCollection<SearchPropertyInfo> Properties {
         // A leaf property has no children: each call returns a new empty read-only collection,
         // and all four mutators throw NotSupportedException.
         get { return new List<SearchPropertyInfo>().AsReadOnly(); }
      }

      public void AddProperty(SearchPropertyInfo property) {
         throw new System.NotSupportedException();
      }

      public void AddPropertyRange(IEnumerable<SearchPropertyInfo> properties) {
         throw new System.NotSupportedException();
      }

      public void RemoveProperty(SearchPropertyInfo property) {
         throw new System.NotSupportedException();
      }

      public void ClearProperties() {
         throw new System.NotSupportedException();
      }
      #endregion
   }

   /// <summary>
   /// The composite form takes its child list from PropertyOwnerImpl and has no tokens.
   /// </summary>
   internal class CompositeSearchPropertyInfoImpl : PropertyOwnerImpl, SearchPropertyInfo {
      #region SearchPropertyInfo Members

      public IList<SearchPropertyTokenInfo> Tokens {
         // Each get returns a new empty list, so anything added to it is lost; setting throws
         // NotSupportedException.
         get { return new List<SearchPropertyTokenInfo>(); }
         set { throw new System.NotSupportedException(); }
      }
      #endregion
   }

   internal class SearchPropertyTokenInfoImpl : SearchPropertyTokenInfo {

      public System.Type Type {
         get { return mType; }
         set { mType = value; }
      }

      public object Tag {
         get { return mTag; }
         set { mTag = value; }
      }

      public IList<KeyValuePair<string, object>> PossibleValues {
         get { return mPossibleValues; }
         set { mPossibleValues = value; }
      }

      System.Type mType;
      IList<KeyValuePair<string, object>> mPossibleValues;
      object mTag;

      public SearchPropertyTokenInfoImpl(System.Type type, object tag, IList<KeyValuePair<string, object>> possibleValues){
         mType = type;
         mTag = tag;
         mPossibleValues = possibleValues;
      }

      /// <summary>
      /// Starts with a null tag and an empty list of possible values.
      /// </summary>
      public SearchPropertyTokenInfoImpl(System.Type type) : this(type, null, new List<KeyValuePair<string, object>>()) {
      
      }

      public override string ToString() {
         // Without a tag this falls back to object.ToString, which gives the type's full name.
         return mTag != null ? mTag.ToString() : base.ToString();
      }
   }

   [System.Serializable]
   internal class IconListImpl : IconList {

      public IconListImpl(Bitmap icons, int iconsCount, Color transperantColor) {
         // The original strip is kept for ComposedBitmap, and SetImageList splits it into
         // individual icons.
         mIcons = icons;
         SetImageList(icons, iconsCount, transperantColor);
      }

      public Image this[int index] {
         get { return mImageList.Images[index]; }
      }

      public Bitmap ComposedBitmap {
         get { return mIcons; }
      }

      public int Count {
         get { return mImageList.Images.Count; }
      }

      readonly Bitmap mIcons;
      [System.NonSerialized]
      readonly System.Windows.Forms.ImageList mImageList = new System.Windows.Forms.ImageList();

      void SetImageList(Bitmap bmp, int count, Color transparentColor) {
         VpxClient.VpxDebug.Assert(count > 0);
         // Icons are cut at equal widths across the strip, e.g. a 160x16 strip with count 10 gives
         // 16x16 icons.
         int width = bmp.Width / count;
         int height = bmp.Height;
         VpxClient.VpxDebug.Assert(width > 0);
         VpxClient.VpxDebug.Assert(height > 0);
         // MakeTransparent changes the passed bitmap itself, which is the same object
         // ComposedBitmap returns.
         bmp.MakeTransparent(transparentColor);
         mImageList.ImageSize = new System.Drawing.Size(width, height);
         // The depth comes from the bitmap's bits per pixel, e.g. a 32-bit format gives
         // Depth32Bit, because ColorDepth values equal those bit counts.
         mImageList.ColorDepth = (System.Windows.Forms.ColorDepth)System.Drawing.Image.GetPixelFormatSize(bmp.PixelFormat);
         mImageList.TransparentColor = transparentColor;
         mImageList.Images.AddStrip(bmp);
      }

      public int Add(Image icon, Color transparentColor) {
         // Returns the new image's index in the list, which SetIcon stores as IconIndex.
         return mImageList.Images.Add(icon, transparentColor);
      }

      public void Clear() {
         mImageList.Images.Clear();
      }
   }
}
