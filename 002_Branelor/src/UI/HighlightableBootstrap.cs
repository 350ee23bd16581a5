/*
 * A scene component that gives EntityDataBootstrap the Highlightable type; all behavior comes from
 * the base class.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class HighlightableBootstrap
        : EntityDataBootstrap<Highlightable>
    {
    }
}
