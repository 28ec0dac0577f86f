using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Xml;
using Discounts;
using Customers;
using Data;

namespace MemberLevelUi
{
    partial class MemberLevelForm:KryptonForm
    {
        private void LoadLayout()
        {
            BuildGrid();
            sVVIJkZawf();
        }

        /// <summary>
        /// Sets lastError from whether a value in the first row matches a fixed text, and on a
        /// match rebuilds a list from itemList. An empty source returns before row 0 is read.
        /// </summary>
        private void SaveItems() {
if(!Localization.StringTable.EKBV6bsmKGk(928))
return;

if(q84qUEsachkXy3jESqZn(Lp3oSFs3niVRvCHAPZcS(dataSource))==0)
return;

if(TvAJTrsaqJKaGTgd7PNK(CPE1QXsabxr9nXaYNbaa(Egh2yksaJSCmZDVnyItp(BylrnusaCL5VaWwDL2D1(dataSource), XETdkysa74a7mxDJCt1G(gPgadjsa6YnAXPTs5r1G(Lp3oSFs3niVRvCHAPZcS(dataSource), 0)))), Localization.StringTable.P04V6YILE29(118386)))
{
kHcjnvs3Ox67OYMl5OI7(lastError, true);

// Clearing first keeps items from an earlier call from piling up with the new ones.
s26vk4sa5rBplHo3XXX4(FA2mTdsa12douMJTTso8(cellSource));

foreach(var onenode in itemList)
{
rls0E2saEqTRFFlkxr6B(FA2mTdsa12douMJTTso8(cellSource), ovm52ysaxg0QdnxcXt9c(onenode));
}

// Index 0 is selected only when itemList has entries, since otherwise there is no item to select.
if(PZ5MrGsagy0nQt8OXPTB(itemList) != 0)
{
kqTiYosazmBs4EIdVvWe(cellSource, 0);
}
}
else
{
kHcjnvs3Ox67OYMl5OI7(lastError, false);
}
}



        /// <summary>
        /// Checks the grid before loading. The last row is never counted, so a grid holding only
        /// that row shows a notice and stops. A cell marked by the row checks stops with an error.
        /// </summary>
        private void ValidateEntries() {
            if (!Localization.StringTable.EKBV6bsmKGk(936))
                return;

            X7PGLAsQu3T361gEsat1(dataSource);

            if (k7gv6WsQIUH04XYYFx08(IaWdkbsQlcLEJfqKvBuW(dataSource)) - 1 == 0)
            {
                dM3ttlsQ8celNyk3hQHY(Localization.StringTable.P04V6YILE29(118760), Localization.StringTable.P04V6YILE29(118792),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            bool success = true;

            for (int j = 0; j < k7gv6WsQIUH04XYYFx08(IaWdkbsQlcLEJfqKvBuW(dataSource)) - 1; j++)
            {
                for (int i = 0; i < q84qUEsachkXy3jESqZn(BylrnusaCL5VaWwDL2D1(dataSource)); i++)
                {
                    if (mfw64LsQVb8edHBN1c7O(nGVsmFsQoylUZY6oNTSh(TAa9PcsQn4frv0RwhRby(faWDmDsQYl4vMkZqtR2v(a19OmcsQCfj1Mf9CTTQ9(IaWdkbsQlcLEJfqKvBuW(dataSource), j)), i)), ""))
                    {
                        success = false;
                    }
                }
            }

            if (!success)
            {
                dM3ttlsQ8celNyk3hQHY(Localization.StringTable.P04V6YILE29(118802),
                                Localization.StringTable.P04V6YILE29(118854),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            MemberRepository repository = new MemberRepository();

            // Each row whose key the repository finds gets a marker written into one of its cells.
            // Rows that are not found are left as they are.
            for (int j = 0; j < k7gv6WsQIUH04XYYFx08(IaWdkbsQlcLEJfqKvBuW(dataSource)) - 1; j++)
            {
                if (OKUbbQsQaLvM6eDc8WFP(repository, qmaEjBsQ3W9STPjKuxKZ(pFvj52sQKvhJgsNUNOR2(v72o6osQFR7Ked9kup9t(faWDmDsQYl4vMkZqtR2v(a19OmcsQCfj1Mf9CTTQ9(IaWdkbsQlcLEJfqKvBuW(dataSource), j)), Localization.StringTable.P04V6YILE29(118864))).ToString())) != null)
                {
                    oLZ68lsQQjA26ZMEfZvc(v72o6osQFR7Ked9kup9t(faWDmDsQYl4vMkZqtR2v(a19OmcsQCfj1Mf9CTTQ9(IaWdkbsQlcLEJfqKvBuW(dataSource), j)), Localization.StringTable.P04V6YILE29(118872)), Localization.StringTable.P04V6YILE29(118880));
                }
            }

            // The mark check runs again after the marking, so a stop here reflects the cells
            // as they stand once the marks are written.
            for (int j = 0; j < k7gv6WsQIUH04XYYFx08(IaWdkbsQlcLEJfqKvBuW(dataSource)) - 1; j++)
            {
                for (int i = 0; i < q84qUEsachkXy3jESqZn(BylrnusaCL5VaWwDL2D1(dataSource)); i++)
                {
                    if (mfw64LsQVb8edHBN1c7O(nGVsmFsQoylUZY6oNTSh(TAa9PcsQn4frv0RwhRby(faWDmDsQYl4vMkZqtR2v(a19OmcsQCfj1Mf9CTTQ9(IaWdkbsQlcLEJfqKvBuW(dataSource), j)), i)), ""))
                    {
                        success = false;
                    }
                }
            }

            if (!success)
            {
                dM3ttlsQ8celNyk3hQHY(Localization.StringTable.P04V6YILE29(118908),
                                 Localization.StringTable.P04V6YILE29(118946),
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // The load starts on a new thread only after the user answers Yes. Any other answer
            // starts nothing.
            if (dM3ttlsQ8celNyk3hQHY(Localization.StringTable.P04V6YILE29(118956), Localization.StringTable.P04V6YILE29(118990),
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                Thread tempthread = new Thread(new ThreadStart(LoadMemberLevels));

                c81PPwsQ0JwihpPTQELa(tempthread);
            }
        }

        /// <summary>
        /// Loads an XML file from one path and writes eight form values, each as its string form,
        /// into children of one selected node. The result is saved to a second path.
        /// </summary>
        private void ExportXml() 
        {
            if (Localization.StringTable.EKBV6bsmKGk(932))
                return;

            XmlDocument doc = new XmlDocument();
            odHV6usQh6KCJ6iQ8ity(doc, GpRBrrsQsF2ag5bnFOEt(TXoCk5sQwFLh9NQvWLLe(), Localization.StringTable.P04V6YILE29(118394)));

            XmlNode TmNode = (XmlNode)xPRgN0sQLnSYNuSDYjZj(doc, Localization.StringTable.P04V6YILE29(118438));

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118546)), Ik0coXsQDtfOS1RC1obd(scrollOffset).ToString());

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118570)), Ik0coXsQDtfOS1RC1obd(menuItems).ToString());

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118582)), Ik0coXsQDtfOS1RC1obd(avmNexsPIH).ToString());

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118596)), Ik0coXsQDtfOS1RC1obd(gridTheme).ToString());

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118626)), Ik0coXsQDtfOS1RC1obd(ap2NggbuSj).ToString());

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118666)), Ik0coXsQDtfOS1RC1obd(dateValue).ToString());

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118680)), Ik0coXsQDtfOS1RC1obd(fileValue).ToString());

            kyf3g0sQUg9aCfPmkLUe(xPRgN0sQLnSYNuSDYjZj(TmNode, Localization.StringTable.P04V6YILE29(118700)), Ik0coXsQDtfOS1RC1obd(keyBuffer).ToString());

            SA3x0asQ48yZCmZkxI90(doc, GpRBrrsQsF2ag5bnFOEt(TXoCk5sQwFLh9NQvWLLe(), Localization.StringTable.P04V6YILE29(118716)));
        }

        private void OpenHelp()
        {
            ProgressDialogs.ProgressForm chooser = new ProgressDialogs.ProgressForm();
            gridHandler = new RowEventHandler(chooser.AdvanceProgress);
            NcXMo2sQfI9usHdjb3YY(chooser, this);
        }

        /// <summary>
        /// Refills the grid's combo column with one item per customer returned by
        /// GetCustomers(false), then sizes the form to 900 by 600.
        /// </summary>
        private void BuildGrid()
        {
            if(Localization.StringTable.EKBV6bsmKGk(940))
            {
                return;
            }

KAxG5WsQGcbxlIdcsn9m(itemList);

itemList = dataSource2.GetCustomers(false);

foreach(var onenode in itemList)
{
vk4BmPsQT2EAfCwCf4va(CJHktNsQeb24hLlsIThr(Husf7DsQR4JM1dXsQ1HI(BylrnusaCL5VaWwDL2D1(dataSource), Localization.StringTable.P04V6YILE29(119000)) as KryptonDataGridViewComboBoxColumn), ovm52ysaxg0QdnxcXt9c(onenode));
}

            sfs7ZGsQjvMpHXN4lP6t(this, new Size(900, 600));
        }


    }


}
