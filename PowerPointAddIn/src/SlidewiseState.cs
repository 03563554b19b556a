/*
 * Snapshot of task pane view state: a combo index, a list of tree view states and the recently
 * picked colours. The parameterless constructor leaves the index at 0 and both references null.
 */
using System.Collections.Generic;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
  class SlidewiseState
  {
    public SlidewiseState()
    {
    }

    public SlidewiseState(int comboIndex, List<TreeListViewState> treeStates, RecentlyPickedColours recentlyPickedColours)
    {
      ComboIndex = comboIndex;
      TreeStates = treeStates;
      RecentlyPickedColours = recentlyPickedColours;
    }

    public int ComboIndex { get; }
    public List<TreeListViewState> TreeStates { get; }
    public RecentlyPickedColours RecentlyPickedColours { get; }
  }
}
