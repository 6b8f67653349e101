using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PDFXHelper
{
  internal class SortableList<T> : BindingList<T>
  {
    protected override bool SupportsSortingCore => true;

    protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
    {
      int modifier = direction == ListSortDirection.Ascending ? 1 : -1;
      if (prop?.PropertyType.GetInterface("IComparable") == (Type) null)
        return;
      List<T> list = ((IEnumerable<T>) this.Items).ToList<T>();
      list.Sort((Comparison<T>) ((a, b) => NativeMethods.StrCmpLogicalW(prop.GetValue((object) a).ToString(), prop.GetValue((object) b).ToString()) * modifier));
      this.Items.Clear();
      foreach (T obj in list)
        this.Items.Add(obj);
    }
  }
}
