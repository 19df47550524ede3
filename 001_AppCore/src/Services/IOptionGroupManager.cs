/*
 * Contract for handling a menu item's option groups. It loads groups from OptionGroup data,
 * toggles and edits options and sub-options against an option-group view model, and reads back
 * selections and validation results. It extends INotifyPropertyChanged, so views bound to it can
 * follow values such as ValidRequiredGroupsCount as selections change. RequiredOptionGroups is
 * exposed apart from OptionGroups, so counts and validation can be limited to the required groups.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AppCore.Data.Entities;
using AppCore.ViewModels.Adapters;
using OloApiClient.Entities;

namespace AppCore.Services
{
    public interface IOptionGroupManager : INotifyPropertyChanged
    {
        IList<IMenuOptionGroup> OptionGroups { get; }

        IList<IMenuOptionGroup> RequiredOptionGroups { get; }

        int ValidRequiredGroupsCount { get; }

        void ToggleOption(IMenuOption option, OptionGroupViewModelBase viewModel);

        void EditOption(IMenuOption option, OptionGroupViewModelBase viewModel);

        void ToggleSubOption(IMenuOption parentOption, OptionSelection result);

        /// <summary>
        /// The optional arguments are choices already selected, whether selection is allowed (true
        /// by default), and a parent option group id.
        /// </summary>
        void SetOptionGroups(IList<OptionGroup> optionGroups,
            OptionGroupViewModelBase viewModel,
            IList<BasketChoice> selectedChoices = null,
            bool allowOptionSelection = true,
            long? parentOptionGroupId = null);

        OptionSelection GetSelectedOptions(long? parentOptionId = null);

        /// <summary>
        /// When requiredOnly is false, which is the default, the call is not limited to required
        /// groups.
        /// </summary>
        CommandValidationResult ValidateOptions(bool requiredOnly = false);

        void ToggleOptionGroup(IMenuOptionGroup optionGroup, OptionGroupViewModelBase viewModel);

        /// <summary>
        /// Builds groups from options grouped under string keys in a lookup.
        /// </summary>
        IList<IMenuOptionGroup> BuildOptionGroups(ILookup<string, IMenuOption> options);
        void ProcessAutoContinueOptions(OptionSelection result, IMenuOption option, OptionGroupViewModelBase viewModel);
    }
}
