/*
 * A list of graphs that the designer edits through GraphCollectionEditor, which sets the item
 * types offered.
 */
using System.Collections.Generic;

namespace GraphLibrary
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    [Editor(typeof(GraphCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class GraphListClass : List<GraphBase>
    {
    }
}
