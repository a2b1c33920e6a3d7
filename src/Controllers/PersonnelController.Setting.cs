namespace braberio.Controllers
{
    // Stands in for the field and constructor of PersonnelController.cs while that file is left
    // out of the build (PersonnelController.3.cs and .4.cs read _setting). Delete this file when
    // PersonnelController.cs joins the build.
    public partial class PersonnelController
    {
        private readonly Models.Setting _setting;
        public PersonnelController(Models.Setting setting)
        {
            _setting = setting;
        }
    }
}
