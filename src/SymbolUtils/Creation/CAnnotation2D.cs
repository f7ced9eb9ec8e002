/*
 * Builds 2D annotation content inside a Revit family document: detail curves, filled regions, text
 * notes, labels tied to family parameters, and the family's name. Each create method opens its own
 * CTransaction on the family document and, for geometry and text notes, picks the target view
 * through getView, which decides by the family's category. Geometry is shrunk by 1/m_scaleFactor
 * through CSupport helpers before elements are created. A method commits only when its own success
 * test passes and otherwise rolls back; caught failures add to m_errCount and leave their message
 * in m_errorInfo, which callers read afterwards through errCount and errInfo.
 */
namespace Welvidor.SymbolUtils.Creation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Autodesk.Revit.DB;
    using Welvidor.RevitCommonUtils;
    using Welvidor.SymbolUtils.Utility;
    using FamilyParameter = Autodesk.Revit.DB.FamilyParameter;
    using Line = Autodesk.Revit.DB.Line;
    using Parameter = Autodesk.Revit.DB.Parameter;
    using Transaction = Welvidor.SymbolUtils.Utility.CTransaction;

    /// <summary>
    /// Holds a family document, a scale factor and an air-arrow flag fixed at construction; the
    /// error count only grows, so it accumulates across every call made on one instance.
    /// </summary>
    internal class CAnnotation2D
    {
        //This class implements 2D symbol annotation creation and modification
        private Autodesk.Revit.Creation.FamilyItemFactory creationFamily;
        /// <summary>
        /// Scaling helper; createDetailCurves and create2DFilledShape each replace it with a fresh
        /// instance on every call.
        /// </summary>
        private CSupport m_util;
        private Document m_familyDocument;
        // Countain the number of Error
        private int m_errCount;
        // Countain the Error message
        private string m_errorInfo;
        // Stores a set of curves
        private CurveArray m_2DCurves;
        //Store a list of curve loop
        private List<CurveArrArray> m_2DShapes;
        //Scale factor
        private short m_scaleFactor;
        /// <summary>
        /// Passed unchanged to both CSupport scaling calls.
        /// </summary>
        private bool m_isAirArrow;
        /// <summary>
        /// m_scaleFactor is the divisor for all geometry, so 50 yields a factor of 0.02. A value of
        /// 0 gives positive infinity rather than an exception, because the division is done in
        /// double.
        /// </summary>
        public CAnnotation2D(Document familyDocument, [MarshalAs(UnmanagedType.U1)] bool isAirArrow, short scaleFactor)
        {
            this.m_familyDocument = familyDocument;
            this.m_isAirArrow = isAirArrow;
            this.m_scaleFactor = scaleFactor;
            this.m_util = new CSupport();
        }

        public int errCount
        {
            get
            {
                return this.m_errCount;
            }
        }

        /// <summary>
        /// Holds only the most recent message, since each failure overwrites it, while errCount
        /// keeps the running total.
        /// </summary>
        public string errInfo
        {
            get
            {
                return this.m_errorInfo;
            }
        }

        /// <summary>
        /// Scales the curves, draws them as detail curves in the view from getView, then sets one
        /// built-in integer parameter to 0 on each new curve where it is writable and not already
        /// 0. The transaction commits only when Revit returned a non-empty DetailCurveArray. An
        /// empty input, a missing view, a null or empty scaled set, or a creation exception all
        /// lead to rollBack, and the method returns what commit or rollBack reports.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool createDetailCurves(CurveArray curveArr)
        {
            Transaction trans = null;
            bool success;
            System.Collections.IEnumerator enumerator;
            View currView = null;
            DetailCurveArray newCurveArray = null;
            trans = new Transaction(this.m_familyDocument, "Family Document 01");
            Autodesk.Revit.DB.DetailCurve current = null;
            this.creationFamily = this.m_familyDocument.FamilyCreate;
            this.m_util = new CSupport();
            enumerator = null;
            Parameter parameter = null;

            if (!curveArr.IsEmpty)
            {
                trans.start();
                // Example: m_scaleFactor 20 gives a factor of 0.05 handed to getScaledCurves.
                double factor = 1d / this.m_scaleFactor;
                // The null and Size checks below send a null or empty result to rollBack.
                curveArr = this.m_util.getScaledCurves(curveArr, factor, this.m_isAirArrow, false);
                currView = this.getView();
                newCurveArray = null;
                if (((currView != null) && (curveArr != null)) && (curveArr.Size > 0))
                {
                    try
                    {
                        newCurveArray = this.creationFamily.NewDetailCurveArray(currView, curveArr);
                    }
                    catch (Exception exception)
                    {
                        // newCurveArray stays null here, so the parameter pass is skipped and the
                        // transaction is rolled back below.
                        this.m_errorInfo = exception.Message;
                        this.m_errCount++;
                    }

                    if (newCurveArray != null)
                    {
                        enumerator = newCurveArray.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                current = (Autodesk.Revit.DB.DetailCurve)enumerator.Current;
                                // The parameter is looked up by a fixed built-in id; a curve that
                                // lacks it, or has it read-only, is left as is.
                                parameter = current.get_Parameter((BuiltInParameter)(-1004001));
                                if (((parameter != null) && (!parameter.IsReadOnly)) && (parameter.AsInteger() != 0))
                                {
                                    parameter.Set(0);
                                }
                            }

                        }
                        finally
                        {
                            // The non-generic enumerator is disposed through a cast only when it
                            // supports IDisposable.
                            IDisposable disposable = enumerator as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }

                        }
                    }

                }

                // A created but empty array is rolled back too, so a commit needs at least one new
                // detail curve.
                if (newCurveArray != null)
                {
                    if (newCurveArray.Size != 0)
                    {
                        success = trans.commit();
                        return success;
                    }

                    success = trans.rollBack();
                    return success;
                }

                success = trans.rollBack();
                return success;
            }

            success = trans.rollBack();

            return success;
        }

        /// <summary>
        /// Creates one FilledRegion per CurveArrArray entry from that entry's scaled loops, in the
        /// view from getView, styled by the first FilledRegionType the document holds. A missing
        /// view or region type rolls back at once and returns. Otherwise the last entry decides: if
        /// its FilledRegion.Create threw, the transaction is rolled back, discarding earlier
        /// regions too; if it succeeded, earlier failures are only counted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool create2DFilledShape(List<CurveArrArray> curveArrArr)
        {
            Transaction trans = null;
            bool status;
            System.Collections.IEnumerator enumerator;
            Element filledRegionType = null;
            bool multiLoopStatus;
            CurveLoop newCurveLoop;
            List<CurveLoop> curveloop;
            List<Element> filledRegionTypes;

            string currError;
            CurveArray curveLoopArr;
            Autodesk.Revit.DB.CurveArrArray currCurveLoops = null;
            curveloop = null;
            enumerator = null;
            curveLoopArr = null;
            newCurveLoop = null;
            currError = null;

            trans = new Transaction(this.m_familyDocument, "Family Document 02");
            double factor;

            this.creationFamily = this.m_familyDocument.FamilyCreate;
            this.m_util = new CSupport();
            if (curveArrArr.Count > 0)
            {
                // Same 1/m_scaleFactor divisor as in createDetailCurves.
                factor = 1d / this.m_scaleFactor;
                trans.start();

                View currView = this.getView();
                //collect current FilledRegionTypes
                filledRegionTypes = CElementIter.findElements(this.m_familyDocument, typeof(FilledRegionType));

                // Any existing type serves as the style; with none, filledRegionType stays null
                // and the first entry triggers the rollback branch.
                if (filledRegionTypes.Count > 0)
                {
                    filledRegionType = filledRegionTypes[0];
                }
                multiLoopStatus = false;

                foreach (var c in curveArrArr)
                {
                    currCurveLoops = c;
                    // A fresh list per entry, so all loops of one entry go into a single region.
                    curveloop = new List<CurveLoop>();
                    // all curve loops in CurveArrArray should share a plane and form a closed area
                    enumerator = currCurveLoops.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            curveLoopArr = (CurveArray)enumerator.Current;
                            //create a new list of curveloops. Each list contains a set of shapes to be created
                            newCurveLoop = this.m_util.getScaledCurveLoop(curveLoopArr, factor, this.m_isAirArrow, true, ref currError);
                            // A loop that could not be built is left out, and the region is still
                            // attempted with the remaining loops.
                            if ( !object.ReferenceEquals(newCurveLoop, null))
                            {
                                curveloop.Add(newCurveLoop);
                            }
                            // A non-empty currError after the call counts as one error and becomes
                            // m_errorInfo.
                            if (string.IsNullOrEmpty(currError) == false)
                            {
                                this.m_errorInfo = currError;
                                this.m_errCount++;
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }

                    }

                    if (object.ReferenceEquals(currView, null) == false
                        && object.ReferenceEquals(filledRegionType, null) == false)
                    {
                        try
                        {
                            // The region type and view are passed by id; any rejection from Revit
                            // lands in the catch and turns multiLoopStatus off.
                            Autodesk.Revit.DB.FilledRegion.Create(this.m_familyDocument,filledRegionType.Id,currView.Id,curveloop);
                            multiLoopStatus = true;
                        }
                        catch (Exception exception)
                        {
                            multiLoopStatus = false;
                            this.m_errorInfo = exception.Message;
                            this.m_errCount++;
                        }
                    }
                    else
                    {
                        status = trans.rollBack();
                        return status;
                    }

                }

                // multiLoopStatus is overwritten on every pass, so only the last entry's outcome
                // decides the commit.
                if (multiLoopStatus)
                {
                    status = trans.commit();
                }
                else
                {
                    status = trans.rollBack();
                }

            }
            else
            {
                // An empty list reaches rollBack without start having been called.
                status = trans.rollBack();
            }
            return status;
        }

        /// <summary>
        /// Runs only for families whose category id equals one fixed value, the same one getView
        /// handles; other families, or an empty list, return false without starting a transaction.
        /// Each entry becomes a text note in the view from getView and then gets its own text type
        /// named from a counter and its size in millimetres. The first note's type is renamed in
        /// place; later notes get a duplicate. textNoteCreated after the last entry decides between
        /// returning the commit's result and rolling back to return false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool createTextNotes(List<TextNoteCreationData> textNoteDataList)
        {
            Transaction trans = null;
            Autodesk.Revit.DB.View currView = null;
            Autodesk.Revit.DB.TextNoteType noteType;
            TextNoteCreationData textNoteData = null;
            short count;
            Autodesk.Revit.DB.TextNote newTextNote = null;
            trans = new Transaction(this.m_familyDocument, "Family Document 03");

            this.creationFamily = this.m_familyDocument.FamilyCreate;

            currView = this.getView();

            if (this.m_familyDocument.OwnerFamily.FamilyCategory.Id.IntegerValue == -2000150 
                && textNoteDataList.Count > 0)
            {
                trans.start();
                noteType = null;
                // count numbers the types from 1, so three notes yield Type 1, Type 2 and Type 3.
                count = 1;
                bool textNoteCreated = false;
                // The count is already checked above, so only the view test matters here; with no
                // view, textNoteCreated stays false and the transaction rolls back.
                if (textNoteDataList.Count > 0 && !object.ReferenceEquals(currView, null))
                {
                    foreach (var textData in textNoteDataList)
                    {
                        textNoteData = textData;
                        newTextNote = null;
                        try
                        {
                            newTextNote = this.creationFamily.NewTextNote(currView, textNoteData.origin, textNoteData.baseVec, textNoteData.upVec, textNoteData.textSize, textNoteData.textAlign, textNoteData.text);
                        }
                        catch (Exception exception0)
                        {
                            // newTextNote stays null, so the type step below is skipped for this
                            // entry.
                            textNoteCreated = false;
                            this.m_errorInfo = exception0.Message;
                            this.m_errCount++;
                        }
                        if ( !object.ReferenceEquals(newTextNote, null))
                        {
                            // Text size in feet times 304.8 gives millimetres rounded to one
                            // decimal: 0.0082 ft gives 2.49936, written as 2.5.
                            double dia = Math.Round((textNoteData.textSize * 304.8), 1);

                            try
                            {
                                if (object.ReferenceEquals(noteType, null))
                                {
                                    // Whatever type Revit gave the first note is renamed and
                                    // resized in place instead of being copied.
                                    noteType = newTextNote.TextNoteType;
                                    noteType.Name = "Type " + count + " " + dia + " mm";
                                    // Two built-in type parameters are set by fixed id: one to the
                                    // text size and one to 1.
                                    StaticUtils.setParameter(noteType, textNoteData.textSize, (Autodesk.Revit.DB.BuiltInParameter)(-1006301));
                                    StaticUtils.setParameter(noteType, 1, (Autodesk.Revit.DB.BuiltInParameter)(-1006314));
                                    newTextNote.TextNoteType = noteType;
                                    count = (short)(count + 1);
                                }
                                else
                                {
                                    // The copy is taken from the type the new note was created
                                    // with; names carry the running count, so they differ within
                                    // one call.
                                    noteType = (Autodesk.Revit.DB.TextNoteType)newTextNote.TextNoteType.Duplicate("Type " + count + " " + dia + " mm");
                                    StaticUtils.setParameter(noteType, textNoteData.textSize, (Autodesk.Revit.DB.BuiltInParameter)(-1006301));
                                    StaticUtils.setParameter(noteType, 1, (Autodesk.Revit.DB.BuiltInParameter)(-1006314));
                                    newTextNote.TextNoteType = noteType;
                                    count = (short)(count + 1);
                                }

                                textNoteCreated = true;
                            }
                            catch (Exception exception1)
                            {
                                textNoteCreated = false;
                                this.m_errorInfo = exception1.Message;
                                this.m_errCount++;
                            }
                        }
                    }
                }

                // textNoteCreated is reassigned for each entry, so a failure on the last entry
                // rolls back notes that were created before it.
                if (textNoteCreated)
                {
                    return trans.commit();
                }

                trans.rollBack();
            }

            // Reached after a rollback and when the category or list check fails.
            return false;
        }

        /// <summary>
        /// Fills preset family parameters Att0, Att1 and so on from the list in order. Each found
        /// slot is renamed to the entry's tag and given its text. The text element showing the slot
        /// name is changed to the tag, rotated to baseVec, moved by origin and given a type sized
        /// to textSize. Unused slots from the first free one up to Att9 are then removed and the
        /// transaction commits whatever succeeded. Families outside the one handled category return
        /// false without a transaction.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool createLabels(List<CTextAttribute> textAttributeList)
        {
            Transaction trans = null;
            bool status;

            Autodesk.Revit.DB.TextElementType fTextType;
            TextElement nText;
            CTextAttribute textAttr;
            short i;
            short slot;
            FamilyParameter parameter;
            TextElement textElement;
            string slotName;
            trans = new Transaction(this.m_familyDocument, "Family Document 03");
            this.creationFamily = this.m_familyDocument.FamilyCreate;
            fTextType = null;
            textAttr = null;
            slotName = null;
            parameter = null;
            if (this.m_familyDocument.OwnerFamily.FamilyCategory.Id.IntegerValue == -2000150)
            {
                trans.start();
                fTextType = null;
                i = 0;
                if (textAttributeList.Count > 0)
                {
                    foreach (var text in textAttributeList)
                    {
                        textAttr = text;
                        // i advances only after a slot was found and renamed, so after a missing
                        // slot the next entry looks up the same name again.
                        slotName = "Att" + i;
                        parameter = this.m_familyDocument.FamilyManager.get_Parameter(slotName);
                        if (!object.ReferenceEquals(parameter, null))
                        {
                            // The parameter is renamed to the tag, so a later lookup by "Att" name
                            // no longer finds it.
                            // A tag that can't be the parameter's name is recorded and its item
                            // skipped, so the slot stays free for the next item.
                            try
                            {
                                this.m_familyDocument.FamilyManager.RenameParameter(parameter, textAttr.tag);
                            }
                            catch (Exception exception1)
                            {
                                this.m_errorInfo = exception1.Message;
                                this.m_errCount++;
                                continue;
                            }
                            // Gives the renamed family parameter the entry's text as its value.
                            this.m_familyDocument.FamilyManager.Set(parameter, textAttr.text);
                            nText = null;

                            // All text elements are collected again for every entry, and the first
                            // whose text equals the slot name is taken.
                            var elementList = CElementIter.findElements(this.m_familyDocument, typeof(TextElement));

                            foreach (var element in elementList)
                            {
                                textElement = (TextElement)element;
                                if (textElement.Text == slotName)
                                {
                                    nText = textElement;
                                    textElement.Text = textAttr.tag;
                                    break;
                                }
                            }

                            //rotate text element first
                            double baseVecAngle = textAttr.baseVec.AngleTo(XYZ.BasisX);
                            // The text is rotated about the world Z axis through the origin by the
                            // angle from X to baseVec, clockwise where baseVec points below X,
                            // then moved by origin used as an offset. Rotating first keeps the
                            // move from changing the pivot point.
                            if (textAttr.baseVec.Y < 0)
                            {
                                // AngleTo returns 0 to π only; for baseVec (0,-1,0) it gives π/2,
                                // turned into -π/2 here.
                                baseVecAngle = -baseVecAngle;
                            }
                            Line axis = Autodesk.Revit.DB.Line.CreateUnbound(XYZ.Zero, XYZ.BasisZ);
                            try
                            {
                                // If no text element matched, nText is null; the error is caught
                                // here and recorded.
                                ElementTransformUtils.RotateElement(this.m_familyDocument, nText.Id, axis, baseVecAngle);
                                ElementTransformUtils.MoveElement(this.m_familyDocument, nText.Id, textAttr.origin);

                                // Same feet-to-millimetre rounding as in createTextNotes.
                                double dia = Math.Round((textAttr.textSize * 304.8), 1);
                                if (object.ReferenceEquals(fTextType, null))
                                {
                                    // Type names use i, so they start at Type 0, whereas
                                    // createTextNotes starts at Type 1.
                                    fTextType = (Autodesk.Revit.DB.TextElementType)nText.Symbol;
                                    fTextType.Name = ("Type " + i + " " + dia) + " mm";
                                    StaticUtils.setParameter(fTextType, textAttr.textSize, (Autodesk.Revit.DB.BuiltInParameter)(-1006301));
                                    StaticUtils.setParameter(fTextType, 1, (Autodesk.Revit.DB.BuiltInParameter)(-1006314));
                                    nText.ChangeTypeId(fTextType.Id);
                                }
                                else
                                {
                                    fTextType = (Autodesk.Revit.DB.TextElementType)nText.Symbol.Duplicate("Type " + i + " " + dia + " mm");
                                    StaticUtils.setParameter(fTextType, textAttr.textSize, (Autodesk.Revit.DB.BuiltInParameter)(-1006301));
                                    StaticUtils.setParameter(fTextType, 1, (Autodesk.Revit.DB.BuiltInParameter)(-1006314));
                                    nText.ChangeTypeId(fTextType.Id);
                                }
                            }
                            catch (Exception exception2)
                            {
                                this.m_errorInfo = exception2.Message;
                                this.m_errCount++;
                            }

                            // Incremented even when the rotation, move or typing failed, because
                            // the slot itself has been used.
                            i = (short)(i + 1);
                        }
                    }
                }
                // Removes the parameters Att(i) to Att9 that were not used; a slot that the
                // family does not have is passed over.
                for (slot = i; slot < 10; slot = (short)(slot + 1))
                {
                    // With three labels placed, i is 3 and Att3 to Att9 are removed; with ten or
                    // more, the loop does nothing.
                    slotName = "Att" + slot;
                    parameter = this.m_familyDocument.FamilyManager.get_Parameter(slotName);
                    if (!object.ReferenceEquals(parameter, null))
                    {
                        this.m_familyDocument.FamilyManager.RemoveParameter(parameter);
                    }
                }
                // Commits even when single entries failed; only errCount and errInfo show that.
                status = trans.commit();
            }
            else
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Renames the owning family in its own transaction and returns the same document; a null
        /// name returns null without starting a transaction.
        /// </summary>
        public Document setSymbolName(string syName)
        {
            Transaction trans = null;
            Document doc;
            trans = new Transaction(this.m_familyDocument, "Family Document 04");
            if (syName != null)
            {
                trans.start();
                this.m_familyDocument.OwnerFamily.Name = syName;
                trans.commit();
                doc = this.m_familyDocument;
            }
            else
            {
                doc = null;
            }
            return doc;
        }

        /// <summary>
        /// Chooses the view by family category: detail component families use the first element of
        /// a fixed category named Ref. Level, the other handled category uses the first instance of
        /// another fixed category, and every other family gets null, which makes the geometry and
        /// text-note methods roll back.
        /// </summary>
        private View getView()
        {
            View currView;
            List<Element> viewList = null;
            List<Element> levelList = null;

            BuiltInCategory detailItems = BuiltInCategory.OST_DetailComponents;
            if ((this.m_familyDocument.OwnerFamily.FamilyCategory.Id.IntegerValue == (int)(detailItems)))
            {
                viewList = CElementIter.findElements(this.m_familyDocument, (BuiltInCategory)(-2000279), "Ref. Level");
                if ((viewList.Count > 0))
                {
                    // Only the first match is used when several elements carry that name.
                    currView = (View)viewList[0];
                }
                else
                {
                    currView = null;
                }
            }
            else if ((this.m_familyDocument.OwnerFamily.FamilyCategory.Id.IntegerValue == -2000150))
            {
                levelList = CElementIter.findElementInstances(this.m_familyDocument, (BuiltInCategory)(-2003100));
                if ((levelList.Count > 0))
                {
                    currView = (View)levelList[0];
                }
                else
                {
                    currView = null;
                }
            }
            else
            {
                currView = null;
            }

            return currView;
        }
    }
}
