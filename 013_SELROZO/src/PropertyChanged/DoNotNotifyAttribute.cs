/*
 * Defines an empty marker attribute that the Realm model properties in this program carry.
 */
using System;

namespace PropertyChanged {
  internal sealed class DoNotNotifyAttribute: Attribute {
    public DoNotNotifyAttribute() {
    }
  }
}
