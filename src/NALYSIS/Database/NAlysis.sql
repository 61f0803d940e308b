-- Schema of C:\NAlysisV2\NAlysis.db, the database the DataAccessLayer classes read.
-- Columns the readers unbox with a direct (int) cast are INT (SQLite hands INTEGER back as Int64).
-- Rows: only the setup grid's rows for regular firmware ("820-0000"), one per SYSTEM_PARAMETERS field in the order
-- UpdateParamTable and GetSetupTable walk the grid, each named by its field, with no unit (so wheelDia stays in inches
-- and ngaugeOffset in gallons); the spare setupStuff words get no row. The other tables get their rows from the unit's
-- maker.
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
INSERT INTO tblNForceUnit VALUES (0, '');
INSERT INTO tblNForceSetup VALUES ('820-0000', 1, 'locoId', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 2, 'customerId', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 3, 'wheelDia', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 4, 'pprIn', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 5, 'pprOut', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 6, 'LdmOffsetAdj', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 7, 'LdmGainAdj', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 8, 'ngaugeOffset', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 9, 'crankLimit', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 10, 'MGCTnum', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 11, 'MGCTden', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 12, 'BCTnum[0]', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 13, 'BCTnum[1]', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 14, 'BCTnum[2]', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 15, 'BCTden[0]', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 16, 'BCTden[1]', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 17, 'BCTden[2]', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 18, 'BMCTnum', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 19, 'BMCTden', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 20, 'CTFnum', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 21, 'CTFden', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 22, 'vrSetpoint', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 23, 'mrPresCal', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 24, 'iSpeedLimit', 0);
INSERT INTO tblNForceSetup VALUES ('820-0000', 25, 'iSettableIdleLimitTimer', 0);
