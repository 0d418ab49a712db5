using ChurchMemberApp.Models;
using ChurchMemberApp.Repositories;
using System.Collections.Generic;

namespace ChurchMemberApp.ViewModel.Contact
{
    public class AboutDetailViewModel
    {
        // The about sections of the church selected on SelectChurchPage.
        public List<About> Abouts { get; } = ChurchRepository.SelectedChurch.abouts;
    }
}
