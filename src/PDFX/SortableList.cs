/*
 * Lets a bound list sort by any column whose property type is IComparable, ordering the values'
 * string forms with StrCmpLogicalW and flipping the sign for descending order.
 */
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
      // Other property types leave the order unchanged.
      if (prop?.PropertyType.GetInterface("IComparable") == null)
        return;
      List<T> list = this.Items.ToList();
      list.Sort((a, b) => NativeMethods.StrCmpLogicalW(prop.GetValue(a).ToString(), prop.GetValue(b).ToString()) * modifier);
      this.Items.Clear();
      foreach (T obj in list)
        this.Items.Add(obj);
    }
  }
}
