/*
 * Bootstrap that builds an EPOutlineHighlightSystem and also serves it through
 * ISystemBootstrap<IHighlightSystem>, so callers asking for a highlight system receive it.
 */
using UnityEngine;
using Branelor;
using Branelor.Rendering;

namespace Quasator.Rendering {
  /// <summary>
  /// An empty menu path keeps this class out of Unity's Add Component menu; the wrapper subclass is
  /// the listed entry.
  /// </summary>
  [AddComponentMenu("")]
  public class EPOutlineHighlightSystemBootstrap : SystemBootstrap<EPOutlineHighlightSystem>,
      ISystemBootstrap<IHighlightSystem> {
    protected override EPOutlineHighlightSystem CreateSystem(ISystemAccessSystem systemAccessor,
        IEntityConversionSystem conversionSystem) {
            return new EPOutlineHighlightSystem();
    }

    /// <summary>
    /// Delegates to the inherited GetOrCreateSystem instead of constructing directly.
    /// </summary>
    IHighlightSystem ISystemBootstrap<IHighlightSystem>.GetSystem(ISystemAccessSystem systemAccessor,
        IEntityConversionSystem conversionSystem) {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
    }
  }
}
