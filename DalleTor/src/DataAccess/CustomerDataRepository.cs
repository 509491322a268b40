/*
 * Turns a fixed-width import file into Recipe objects. GetAll reads every line, skips blank lines
 * and lines whose total weight is zero, and cuts each remaining line at fixed character positions
 * into a recipe header and its ingredient rows. The constructor copies the InitParameter settings
 * once (file, pot code, paste code and the two flags), and they apply to every recipe produced.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using DalleTor.Infrastructure;
using DalleTor.ObjectModel;

#endregion

namespace DalleTor.DataAccess
{
    public class CustomerDataRepository : ICustomerDataRepository
    {
        readonly string _customerDataFile;
        readonly string _potCode;
        readonly string _pasteCode;
        readonly bool _addPaste;
        readonly bool _addWater;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerDataRepository"/> class.
        /// </summary>
        /// <param name="initParameter">The import parameters.</param>
        public CustomerDataRepository(InitParameter initParameter)
        {
            _customerDataFile = initParameter.ImportFile;
            _potCode = initParameter.PotCode;
            _pasteCode = initParameter.PasteCode;
            _addPaste = initParameter.AddPaste;
            _addWater = initParameter.AddWater;      
        }

        #region ICustomerDataRepository Members

        /// <summary>
        /// This is an iterator, so nothing is read until the caller starts enumerating, and file
        /// errors surface on the first MoveNext rather than here. The whole file is loaded before
        /// the first recipe is yielded, and each later recipe is parsed only when asked for. Every
        /// non-blank line must reach at least column 267, or Substring throws.
        /// </summary>
        public IEnumerable<Recipe> GetAll()
        {
            var dataStringList = new List<String>();
            try
            {
                using (StreamReader sr = new StreamReader(_customerDataFile))
                {
                    // Read lines from the file until the end of 
                    // the file is reached.
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        dataStringList.Add(line);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            foreach (string dataString in dataStringList)
            {
                if (string.IsNullOrEmpty(dataString)) continue;

                Double totalWt;

                // Columns 27-32 hold the total weight and 33-38 the liquid ratio. SampleWt is
                // their quotient, so a total of 10 with a ratio of 20 gives 0.5, and a zero ratio
                // gives Infinity rather than an exception.
                totalWt = Double.Parse(dataString.Substring(27, 6).Trim());
                if (totalWt == 0) continue;

                Recipe recipe = new Recipe
                {
                    Name = dataString.Substring(252, 15).Trim(),
                    Code = dataString.Substring(252, 15).Trim(),
                    Version = 0,
                    SubstateCode = "Substrate1",
                    Operator = " ",
                    Customer = " ",
                    LiquidRatio = Double.Parse(dataString.Substring(33, 6).Trim()),
                    TotalWt = totalWt,
                    SampleWt = (totalWt / Double.Parse(dataString.Substring(33, 6).Trim())),
                    ModifyDate = DateTime.Now,
                    CostPerKg = 85.20,
                    User1 = " ",
                    User2 = " ",
                    User3 = " ",                   
                    AddWater = _addWater,
                    PotCode = _potCode,
                    StdDispWt = 11.00,
                    DispFlag = 0
                };

                // The trimmed length of columns 39-53 sets the ingredient count, up to 15.
                // Ingredient a takes its product code from the 3 characters at 54 + 3a and its
                // rate from the 8 characters at 99 + 8a, so the third ingredient (a = 2) reads
                // columns 60-62 and 115-122.
                int ingredientCount = dataString.Substring(39, 15).Trim().Length;
                var recipeDetList = new List<RecipeDet>();
                for (int a = 0; a < ingredientCount; a++)
                {
                    string prodCode = dataString.Substring(54 + (a * 3), 3).Trim();
                    var rate = Convert.ToDouble(dataString.Substring(99 + (a * 8), 8).Trim());
                    var recipeDet = new RecipeDet();
                    {
                        recipeDet.Code = recipe.Code;
                        recipeDet.Version = recipe.Version;
                        recipeDet.Side = 1;
                        recipeDet.Seq = a + 1;
                        recipeDet.ManualSel = false;
                        recipeDet.BottNo = 0;

                        // Product code "1" is replaced with the configured paste code.
                        if (prodCode != "1")
                            recipeDet.ProdCode = prodCode;
                        else
                            recipeDet.ProdCode = _pasteCode;

                        recipeDet.Rate = rate;
                        recipeDet.Unit = "F";
                        recipeDet.CalWt = 0.00;
                        recipeDet.Strength = 100.00;
                        recipeDet.DispWt = 0.00;
                    }

                    // Paste rows are kept only when AddPaste is set, whether they were substituted
                    // above or already carried the paste code. Seq was already assigned from the
                    // loop index, so skipped rows leave gaps in the sequence.
                    if (recipeDet.ProdCode == _pasteCode)
                    {
                        if (_addPaste)
                        {
                            recipeDetList.Add(recipeDet);
                        }
                    }
                    else
                    {
                        recipeDetList.Add(recipeDet);
                    }
                   
                }
                recipe.RecipeDetails = recipeDetList;
                yield return recipe;
            }
        }

        #endregion
    }
}
