using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DalleTor.DataAccess;
using DalleTor.Infrastructure;
using DalleTor.ObjectModel;

namespace DalleTor
{
    public partial class Form1 : Form
    {
        User _user;
        IUnitOfWork _unitOfWork;
        IRecipeDetRepository _recipeDetRepository;
        IRecipeRepository _recipeRepository;
        IDispQueueRepository _dispQueueRepository;
        internal BindingList<DispQueue> DispQueueList = new BindingList<DispQueue>();

        public Form1()
        {
            InitializeComponent();
            dgvQueue.DataSource = DispQueueList;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            LoadUser();
        }

        /// <summary>
        /// Reads the workstation and builds the repositories of its machine; without a user row
        /// nothing else can be opened, so the import stays off.
        /// </summary>
        internal bool LoadUser()
        {
            _user = new UserRepository().GetUserInfo();
            if (_user == null)
            {
                tsslMessage.Text = "No user in C:\\MelroRia\\User\\User.mdb";
                btnImport.Enabled = false;
                return false;
            }
            _unitOfWork = new UnitOfWork(_user);
            _recipeDetRepository = new RecipeDetRepository(_user, _unitOfWork);
            _recipeRepository = new RecipeRepository(_user, _recipeDetRepository, _unitOfWork);
            _dispQueueRepository = new DispQueueRepository(_user);
            tsslWorkstation.Text = string.Format("Machine {0}  Workstation {1}", _user.MachineNo, _user.WksNo);
            return true;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtImportFile.Text = openFileDialog1.FileName;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                List<Recipe> recipes = ImportRecipes(new InitParameter
                {
                    ImportFile = txtImportFile.Text,
                    PotCode = txtPotCode.Text,
                    PasteCode = txtPasteCode.Text,
                    AddPaste = chkAddPaste.Checked,
                    AddWater = chkAddWater.Checked
                });
                SaveRecipes(recipes);
                QueueRecipes(recipes);
                tsslMessage.Text = string.Format("{0} recipe(s) queued", recipes.Count);
                timer1.Start();
            }
            catch (Exception ex)
            {
                tsslMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// The whole file is read before anything is saved, so a bad line saves nothing.
        /// </summary>
        internal List<Recipe> ImportRecipes(InitParameter initParameter)
        {
            ICustomerDataRepository customerDataRepository = new CustomerDataRepository(initParameter);
            return customerDataRepository.GetAll().ToList();
        }

        /// <summary>
        /// One unit of work: a recipe already there under the same code and version has its
        /// header updated and its lines replaced, a new one is added.
        /// </summary>
        internal void SaveRecipes(List<Recipe> recipes)
        {
            foreach (Recipe recipe in recipes)
            {
                if (_recipeRepository.FindByPrimaryKey(recipe.Code, recipe.Version).Any())
                {
                    _recipeRepository.Save(recipe);
                    _recipeDetRepository.Delete(new RecipeDet { Code = recipe.Code, Version = recipe.Version });
                }
                else
                {
                    _recipeRepository.Add(recipe);
                }
                foreach (RecipeDet recipeDet in recipe.RecipeDetails)
                {
                    _recipeDetRepository.Add(recipeDet);
                }
            }
            _unitOfWork.Commit();
        }

        /// <summary>
        /// The queue of this workstation is emptied and filled with the recipes; the insert
        /// writes each row's code back into the list.
        /// </summary>
        internal void QueueRecipes(List<Recipe> recipes)
        {
            DispQueueList.Clear();
            foreach (Recipe recipe in recipes)
            {
                DispQueueList.Add(new DispQueue { RecipeCode = recipe.Code, Version = recipe.Version, AddWater = recipe.AddWater });
            }
            _dispQueueRepository.DeleteAllQueue();
            _dispQueueRepository.InsertQueue(DispQueueList);
            DispQueueList.ResetBindings();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            CheckQueue();
        }

        /// <summary>
        /// Reads each row's finish flag; once every row is finished the timer stops.
        /// </summary>
        internal void CheckQueue()
        {
            foreach (DispQueue dispQueue in DispQueueList)
            {
                _dispQueueRepository.FindQueueFlag(dispQueue);
            }
            DispQueueList.ResetBindings();
            if (DispQueueList.All(q => q.Finish != 0))
            {
                timer1.Stop();
                tsslMessage.Text = "All queued recipes are finished";
            }
        }
    }
}
