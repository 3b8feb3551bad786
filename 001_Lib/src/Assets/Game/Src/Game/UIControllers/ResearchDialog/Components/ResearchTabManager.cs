/*
 * Builds the sorting name for a research category tab: a three-digit group number picked from the
 * first category word found in the tab's filter text, then an underscore, then the filter itself.
 * Filters that also contain "Base" get 50 added for armor, shields, special and weapons, so each
 * base tab falls between its plain group and the next group.
 */
using Game.UIControllers.TBar.Components;
using Lib.Core.Utils;
using System;
using System.Text;
using UnityEngine;

namespace Assets.Game.Src.Game.UIControllers.ResearchDialog.Components
{
    public class ResearchTabManager : global::Game.UIControllers.TBar.Components.TabManager
    {
        /// <summary>
        /// Group numbers are 100 apart, and the +50 for base filters stays inside that gap. All
        /// results stay three digits, so comparing the names as strings orders them like the
        /// numbers.
        /// </summary>
        private int mHull = 100;
        private int mArmor = 200;
        private int mCargo = 300;
        private int mShield = 400;
        private int mSpecial = 500;
        private int mWeapons = 600;

        protected override string SetSlotSortingName(CategoryFilterTab tab)
        {
            string filter = tab.Filter.ToString();

            bool filterContainsBase = filter.Contains("Base");

            System.Text.StringBuilder labelBuilder = Lib.Core.Utils.StringUtil.EmptyStringBuilder;
            // The checks run in this order and the first match wins, so a filter holding both
            // "Hull" and "Armor" gets 100. A filter with none of the words gets no number, and its
            // name starts with the underscore.
            if (filter.Contains("Hull"))
            {
                labelBuilder.Append(mHull);
            }
            else if (filter.Contains("Armor"))
            {
                if (filterContainsBase)
                    labelBuilder.Append(mArmor + 50);
                else
                    labelBuilder.Append(mArmor);
            }
            else if (filter.Contains("Cargo"))
            {
                labelBuilder.Append(mCargo);
            }
            else if (filter.Contains("Shield"))
            {
                if (filterContainsBase)
                    labelBuilder.Append(mShield + 50);
                else
                    labelBuilder.Append(mShield);
            }
            else if (filter.Contains("Special"))
            {
                if (filterContainsBase)
                    labelBuilder.Append(mSpecial + 50);
                else
                    labelBuilder.Append(mSpecial);
            }
            else if (filter.Contains("Weapon"))
            {
                if (filterContainsBase)
                    labelBuilder.Append(mWeapons + 50);
                else
                    labelBuilder.Append(mWeapons);
            }

            // For the filter "ShieldBase" this yields "450_ShieldBase"; for "Shield" it yields
            // "400_Shield".
            labelBuilder.Append('_');
            labelBuilder.Append(filter);

            return labelBuilder.ToString();
        }
    }
}
