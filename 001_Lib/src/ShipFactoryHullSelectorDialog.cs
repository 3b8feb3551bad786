/*
 * Declares an empty internal class with no members.
 */
using UnityEngine;
using Lib.Core.Utils;
using Lib.Core.Process;
using Lib.Engine.Entity.UI.UIManagement;

internal class ShipFactoryHullSelectorDialog
{
}
