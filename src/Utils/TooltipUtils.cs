/*
 * Gathers the tooltip text for the builder screens into public static string fields, each built
 * from the project's resource strings. Multi-line tips join several resource strings with
 * Environment.NewLine, so each piece starts on its own line. Every field is set by a static
 * initializer; these run once, in the order written, when the class is first accessed, and the
 * resources are not read again after that. The fields are not readonly, so any code that assigns
 * one changes the text for every later reader.
 */
using System;

namespace nortaLix.Utils
{
    public static class TooltipUtils
    {
        #region UserForm Builder Tooltips

        /// <summary>
        /// Two resource strings with one Environment.NewLine between them give a two-line tip. A
        /// resource string that holds its own line breaks would add more lines.
        /// </summary>
        public static String Tooltip_UserFormBuilder_UserFormName = Properties.Resources.The_UserForm_Name_is_the_name_ + Environment.NewLine +
                                                                    Properties.Resources.Spaces_and_other_special_chara;

        /// <summary>
        /// Uses one resource string as it is, with no line break added, so any wrapping comes from
        /// the text itself or from the control that shows it.
        /// </summary>
        public static String Tooltip_UserFormBuilder_UserFormTitle = Properties.Resources.This_is_the_title_visible_to_t;

        /// <summary>
        /// Four resource strings joined by three line breaks make four pieces in the order written.
        /// The extra spaces before the first + are only source layout and add nothing to the
        /// string.
        /// </summary>
        public static String Tooltip_UserFormBuilder_AutoLocation = Properties.Resources.With_Auto_Location_VBA_will_gu      + Environment.NewLine +
                                                                        Properties.Resources.Instead_you_can_disable_auto_l + Environment.NewLine +
                                                                        Properties.Resources.define_a_specific_location_ins + Environment.NewLine +
                                                                        Properties.Resources._including_centering_the_form_;

        /// <summary>
        /// Two pieces with one break between them; reordering the operands reorders the lines the
        /// user sees.
        /// </summary>
        public static String Tooltip_UserFormBuilder_Modeless = Properties.Resources.Modeless_UserForms_allow_users + Environment.NewLine +
                                                                Properties.Resources.while_the_form_is_still_visibl;

        public static String Tooltip_UserFormBuilder_HoverColor = Properties.Resources.The_Hover_Color_is_an_optional + Environment.NewLine +
                                                                  Properties.Resources.that_changes_the_color_of_butt;

        /// <summary>
        /// The font and color tips below each map straight to one resource string, with no
        /// formatting added.
        /// </summary>
        public static String Tooltip_UserFormBuilder_FontType = Properties.Resources.Font_Type;

        public static String Tooltip_UserFormBuilder_FontSize = Properties.Resources.Font_Size;

        public static String Tooltip_UserFormBuilder_FontForeColor = Properties.Resources.Font_ForeColor;

        public static String Tooltip_UserFormBuilder_BackColor = Properties.Resources.BackColor;

        public static String Tooltip_UserFormBuilder_BorderColor = Properties.Resources.BorderColor;


        /// <summary>
        /// Each column tip below reads a single resource string, so changing the wording means
        /// editing the resource entry, not this file.
        /// </summary>
        public static String Tooltip_UserFormBuilder_NameColumn = Properties.Resources.Name_Column;

        public static String Tooltip_UserFormBuilder_TypeColumn = Properties.Resources.Type_Column;
        
        public static String Tooltip_UserFormBuilder_CaptionColumn = Properties.Resources.Caption_Column;
        
        public static String Tooltip_UserFormBuilder_InitialValueColumn = Properties.Resources.Initial_Value_Column;
            
        public static String Tooltip_UserFormBuilder_OutputTypeColumn = Properties.Resources.Output_Type_Column;

        public static String Tooltip_UserFormBuilder_OutputColumn = Properties.Resources.Output_Column;
        
        /// <summary>
        /// The field name ends in DeleteColumn but it reads the Delete_Row resource, so callers
        /// must use the field name as written here.
        /// </summary>
        public static String Tooltip_UserFormBuilder_DeleteColumn = Properties.Resources.Delete_Row;
        #endregion UserForm Builder Tooltips
        #region Define Procedure Tooltips
        /// <summary>
        /// The procedure-builder tips start here. Single-string fields like this one simply pass a
        /// resource value through.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_Name = Properties.Resources.Name_your_procedure;

        public static String Tooltip_ProcedureBuilder_Description = Properties.Resources.Description_will_be_commented_;

        /// <summary>
        /// Four resource strings, one per line, separated by three Environment.NewLine calls.
        /// Adding a point means adding another resource and another separator, otherwise the new
        /// text runs onto the previous line.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_SubOrFunc =  Properties.Resources.The_Primary_differences_betwee + Environment.NewLine +
                                                                   Properties.Resources._Functions_return_a_value_Subs  + Environment.NewLine +
                                                                   Properties.Resources._Functions_can_only_be_called_  + Environment.NewLine +
                                                                   Properties.Resources._Functions_can_be_called_as_wo;

        public static String Tooltip_ProcedureBuilder_HiddenPrivateSub =   Properties.Resources.Private_Subs_are_not_visible_f + Environment.NewLine +
                                                                           Properties.Resources.and_can_only_be_used_by_other_;

        /// <summary>
        /// Three pieces joined by two line breaks, giving a three-line tip.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_DisableScrUpdating = Properties.Resources.When_this_is_checked + Environment.NewLine +
                                                                           Properties.Resources.the_user_s_screen_will_not_upd + Environment.NewLine +
                                                                           Properties.Resources.This_dramatically_increases_th;

        /// <summary>
        /// Four pieces joined by three breaks; the space before the semicolon is outside every
        /// string and does not change the text.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_DisableAutoCalc =    Properties.Resources.When_this_is_checked_spreadshe + Environment.NewLine +
                                                                           Properties.Resources.This_can_increase_the_speed_of + Environment.NewLine +
                                                                           Properties.Resources.it_may_result_in_unintended_er + Environment.NewLine +
                                                                           Properties.Resources.Use_Calculate_to_manually_calc ;

        /// <summary>
        /// Three pieces, two line breaks, in the order written.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_DisableAlerts =      Properties.Resources.When_checked_alerts_like        + Environment.NewLine +
                                                                           Properties.Resources._Are_you_sure_you_want_to_clos  + Environment.NewLine +
                                                                           Properties.Resources.are_disabled_preventing_code_i;

        public static String Tooltip_ProcedureBuilder_DisplayMsgBox =      Properties.Resources.Display_a_message_box_after_co;

        /// <summary>
        /// Six resource strings with six breaks: one after each of the first four pieces, then two
        /// in a row after the fifth. The second break of that pair leaves one blank line between
        /// the fifth and sixth pieces, so removing it joins them without a gap.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_DisableEvents =      Properties.Resources.Events_are_triggers_that_cause + Environment.NewLine +
                                                                           Properties.Resources.Examples_include_opening_a_wor + Environment.NewLine +
                                                                           Properties.Resources.It_s_possible_that_events_can_ + Environment.NewLine +
                                                                           Properties.Resources.So_if_you_have_events_you_usua + Environment.NewLine +
                                                                           Properties.Resources.from_within_your_VBA_code_to_p + Environment.NewLine +
                                                                           Environment.NewLine +
                                                                           Properties.Resources.If_you_have_not_created_events;

        /// <summary>
        /// A single resource string, read once at class initialization like every field here.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_ErrorHandling =      Properties.Resources.Select_what_to_do_in_case_of_a;

        public static String Tooltip_ProcedureBuilder_Default =            Properties.Resources.Code_execution_will_stop_upon_;

        /// <summary>
        /// Two pieces and one break; the stray space before the semicolon lies outside the
        /// expression's strings.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_OnErrorResumeNext =  Properties.Resources.If_an_error_is_encountered_the + Environment.NewLine +
                                                                           Properties.Resources.BE_CAREFUL_This_can_cause_unin; 

        /// <summary>
        /// If_an_error_is_encountered and If_an_error_is_encountered0, used by the next field, are
        /// separate resource entries that differ only by a trailing 0. Swapping them swaps which
        /// first line each tip shows.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_OnErrorGotoErrorHandle = Properties.Resources.If_an_error_is_encountered + Environment.NewLine +
                                                                               Properties.Resources.go_to_a_special_error_handling;
        /// <summary>
        /// Reads If_an_error_is_encountered0, not the entry without the 0, then adds a second line
        /// after one break.
        /// </summary>
        public static String Tooltip_ProcedureBuilder_OnErrorGotoEnd =         Properties.Resources.If_an_error_is_encountered0 + Environment.NewLine +
                                                                               Properties.Resources.go_to_the_end_of_the_Procedure;
        #endregion Define Procedure Tooltips
        #region Loop Files - Sub Tooltips
        /// <summary>
        /// Reads Name_your_Procedure0, a different resource from the one used by
        /// Tooltip_ProcedureBuilder_Name, so editing one text leaves the other as it was.
        /// </summary>
        public static String Tooltip_FileBuilder_SubName = Properties.Resources.Name_your_Procedure0;

        /// <summary>
        /// A one-line tip taken directly from its resource entry.
        /// </summary>
        public static String Tooltip_FileBuilder_FolderName = Properties.Resources.Select_the_Folder_to_Loop_thro;

        /// <summary>
        /// Two pieces on separate lines; the break keeps the second piece from running on after the
        /// first.
        /// </summary>
        public static String Tooltip_FileBuilder_IncludeSubFolders = Properties.Resources.When_checked_the_procedure_wil + Environment.NewLine +
                                                                     Properties.Resources.in_addition_to_the_selected_fo;

        /// <summary>
        /// The trailing spaces after the semicolon are outside the string; the tip is two resource
        /// strings and one break.
        /// </summary>
        public static String Tooltip_FileBuilder_Files = Properties.Resources.Select_whether_to_loop_through + Environment.NewLine +
                                                         Properties.Resources.Excel_files_only_or_Excel_and_;  

        /// <summary>
        /// Two lines: the first resource string, then the second on the line below it.
        /// </summary>
        public static String Tooltip_FileBuilder_Criteria = Properties.Resources.Indicate_criteria_to_determine + Environment.NewLine +
                                                            Properties.Resources._ex_Files_that_start_with_YTD;

        /// <summary>
        /// Same two-piece pattern: one resource string, a break, then the rest on a second line.
        /// </summary>
        public static String Tooltip_FileBuilder_ExcludeThisWorkbook = Properties.Resources.When_checked_ThisWorkbook_the_ + Environment.NewLine +
                                                                       Properties.Resources.will_be_excluded_from_processi;

        /// <summary>
        /// Two resource strings joined by Environment.NewLine, which is "\r\n" on Windows.
        /// </summary>
        public static String Tooltip_FileBuilder_IgnoreCase = Properties.Resources.When_checked_Case_upper_or_low + Environment.NewLine +
                                                              Properties.Resources.when_determining_if_a_file_mee;

        /// <summary>
        /// A single resource string with nothing appended.
        /// </summary>
        public static String Tooltip_FileBuilder_ChooseAction = Properties.Resources.Choose_the_action_to_perform_o;
        #endregion Loop Files - Sub Tooltips

        #region Loop Object - Sub Tooltips
        /// <summary>
        /// The loop-builder tips start here; this one is a single resource string.
        /// </summary>
        public static String Tooltip_LoopBuilder_LoopThrough = Properties.Resources.Select_what_objects_to_loop_th;

        /// <summary>
        /// Three pieces and two breaks, shown in the order written.
        /// </summary>
        public static String Tooltip_LoopBuilder_DefineSheet = Properties.Resources.Select_which_sheet_to_referenc + Environment.NewLine +
                                                               Properties.Resources.You_can_also_choose_to_loop_th + Environment.NewLine +
                                                               Properties.Resources.in_the_activeworkbook;

        /// <summary>
        /// Three resource strings on three lines. Dropping a NewLine would join two of them into
        /// one line with no space between.
        /// </summary>
        public static String Tooltip_LoopBuilder_Actions = Properties.Resources.Select_the_action_s_to_perform + Environment.NewLine +
                                                           Properties.Resources.Note_when_selecting_Do_Nothing + Environment.NewLine +
                                                           Properties.Resources._manually_add_actions_to_the_l;

        /// <summary>
        /// Three pieces joined by two breaks; the second and third lines come from separate
        /// resources.
        /// </summary>
        public static String Tooltip_LoopBuilder_DefineCriteria = Properties.Resources.When_unchecked_actions_are_per + Environment.NewLine +
                                                                  Properties.Resources.When_checked_actions_are_only_ + Environment.NewLine +
                                                                  Properties.Resources.that_meet_the_specified_criter;

        /// <summary>
        /// Three lines built from three resource strings and two NewLine separators.
        /// </summary>
        public static String Tooltip_LoopBuilder_MatchActionWithCriteria = Properties.Resources.When_checked_this_will_pair_Ac + Environment.NewLine +
                                                                           Properties.Resources.Action_2_with_Criteria_2_etc     + Environment.NewLine +
                                                                           Properties.Resources.This_allows_you_to_perform_dif;

        /// <summary>
        /// Five resource strings joined by four breaks. When_Match_Action_with_Criteri and
        /// When_Match_Action_with_Criteri0 are distinct entries differing only by a trailing 0, and
        /// they sit second and fourth, so swapping them reorders those lines.
        /// </summary>
        public static String Tooltip_LoopBuilder_Criteria = Properties.Resources.Select_your_criteria + Environment.NewLine +
                                                            Properties.Resources.When_Match_Action_with_Criteri + Environment.NewLine +
                                                            Properties.Resources.all_criteria_must_be_met_for_t + Environment.NewLine +
                                                            Properties.Resources.When_Match_Action_with_Criteri0 + Environment.NewLine +
                                                            Properties.Resources.each_criteria_lines_up_with_th; 
        #endregion Loop Object - Sub Tooltips

        #region Array Tooltips
        /// <summary>
        /// Two pieces on two lines; the trailing spaces after + and after the semicolon are outside
        /// the strings.
        /// </summary>
        public static String Tooltip_ArrayBuilder_DeclareType = Properties.Resources.Dynamic_Arrays_can_be_resized_ + Environment.NewLine + 
                                                                Properties.Resources.Static_arrays_remain_the_same_;                               

        /// <summary>
        /// A single resource string used as it is.
        /// </summary>
        public static String Tooltip_ArrayBuilder_Range = Properties.Resources.Range_to_populate_array_values;

        /// <summary>
        /// Two resource strings joined by one line break.
        /// </summary>
        public static String Tooltip_ArrayBuilder_ReadExcelRange = Properties.Resources.Every_time_code_runs_Loops_thr + Environment.NewLine +
                                                                  Properties.Resources.populating_the_array_with_the_;

        /// <summary>
        /// Two pieces, one break, giving a two-line tip.
        /// </summary>
        public static String Tooltip_ArrayBuilder_ReadExcelRangeAndHardcodeValues = Properties.Resources.Reads_the_current_range_values + Environment.NewLine +
                                                                                   Properties.Resources.so_that_every_time_the_array_i;

        /// <summary>
        /// Two lines: the first resource string, then the second after Environment.NewLine.
        /// </summary>
        public static String Tooltip_ArrayBuilder_DoNotPopulate = Properties.Resources.Does_not_populate_array + Environment.NewLine +
                                                                  Properties.Resources.You_will_need_to_populate_the_;
        #endregion Array Tooltips

        #region Custom Code Builder
        /// <summary>
        /// The sort and move tips each read one resource string, with no line breaks added.
        /// </summary>
        public static String Tooltip_Code_Sort_A_To_Z  =  Properties.Resources.Sort_ALL_saved_code_A_to_Z;

        /// <summary>
        /// A single resource string, read once when the class initializes.
        /// </summary>
        public static String Tooltip_Code_Move_Up = Properties.Resources.Move_selected_code_up;

        /// <summary>
        /// A single resource string; like every field here it keeps that value unless some code
        /// assigns a new one.
        /// </summary>
        public static String Tooltip_Code_Move_Down = Properties.Resources.Move_selected_code_down;
        #endregion Custom Code Builder

    }
}
