/*
 * Builds the sorting name for a ship factory equipment tab: a three-digit number chosen from the
 * first category word found in the filter text, then an underscore and the filter, so weapons
 * (100) come first and cargo (500) last. Unlike the research tabs, there is no hull group and no
 * offset for base filters.
 */
using Game.UIControllers.TBar.Components;
using Lib.Core.Utils;
using System;
using System.Text;
using UnityEngine;

namespace Assets.Game.Src.Game.UIControllers.ShipFactory.Components
{
    public class EquipItemsTabManager : global::Game.UIControllers.TBar.Components.TabManager
    {
        private int mArmor = 200;
        private int mCargo = 500;
        private int mShield = 300;
        private int mSpecial = 400;
        private int mWeapons = 100;

        protected override string SetSlotSortingName(global::Game.UIControllers.TBar.Components.CategoryFilterTab tab)
        {
            string filter = tab.Filter.ToString();

            System.Text.StringBuilder labelBuilder = Lib.Core.Utils.StringUtil.EmptyStringBuilder;

            // The first match in this order wins, and a filter with none of the words yields just
            // "_" followed by the filter.
            if (filter.Contains("Armor"))
            {
                labelBuilder.Append(mArmor);
            }
            else if (filter.Contains("Cargo"))
            {
                labelBuilder.Append(mCargo);
            }
            else if (filter.Contains("Shield"))
            {
                labelBuilder.Append(mShield);
            }
            else if (filter.Contains("Special"))
            {
                labelBuilder.Append(mSpecial);
            }
            else if (filter.Contains("Weapon"))
            {
                labelBuilder.Append(mWeapons);
            }

            labelBuilder.Append('_');
            labelBuilder.Append(filter);

            return labelBuilder.ToString();
        }
    }
}
