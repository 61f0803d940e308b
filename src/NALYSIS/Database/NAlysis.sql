-- Schema of C:\NAlysisV2\NAlysis.db, the database the DataAccessLayer classes read.
-- Columns the readers unbox with a direct (int) cast are INT (SQLite hands INTEGER back as Int64).
-- No rows: the rows for a unit come from its maker.
CREATE TABLE IF NOT EXISTS tblCustomer (name TEXT, firmware TEXT PRIMARY KEY, part_number TEXT, ncorder_type INT, dual_or_single TEXT, kit_number TEXT, integrated_EVR INT);
CREATE TABLE IF NOT EXISTS tblNCorderFault (customer_firmware TEXT, orderID INT, "desc" TEXT, code INT, type INT, vigilance_disable INT);
CREATE TABLE IF NOT EXISTS tblNCorderUnit (ID INT PRIMARY KEY, "desc" TEXT);
CREATE TABLE IF NOT EXISTS tblNCorderSignal (customer_firmware TEXT, orderID INT, "desc" TEXT, ncorderUnit_ID INT, divisor INT, ncorderToGUILegend_ID INT);
CREATE TABLE IF NOT EXISTS tblNCorderFlashVersion (fw_version TEXT, fw_revision INT, flash_version INT, flash_page_size INT);
CREATE TABLE IF NOT EXISTS tblNCorderWheelDiameter (fw_version TEXT, fw_revision INT, wheel_diam_resolution INT);
CREATE TABLE IF NOT EXISTS tblNCorderFaultArray (ncorder_version INT, fault_array_id INT, bit_position INT, "desc" TEXT);
CREATE TABLE IF NOT EXISTS tblNForceSetup (customer_firmware TEXT, order_ID INT, "desc" TEXT, nforceUnit_ID_For_GUI INT);
CREATE TABLE IF NOT EXISTS tblNForceUnit (ID INT PRIMARY KEY, "desc" TEXT);
CREATE TABLE IF NOT EXISTS tblNVisionRTDParse (fw_version TEXT, indx INT, "desc" TEXT, hexbits TEXT, sub TEXT, language TEXT);
CREATE TABLE IF NOT EXISTS tblNVisionSMParse (fw_version TEXT, group_ID INT, indx INT, "desc" TEXT, language TEXT);
CREATE TABLE IF NOT EXISTS tblNVisionFaultParse (fw_version TEXT, ID INT, "desc" TEXT, language TEXT);
