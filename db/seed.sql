-- Seed data: two users of two roles, time zones, layouts, widgets, help, page sets and their metadata.
insert into sy_role values ('a1b2c3d4e5f60001', 'Administrator'), ('a1b2c3d4e5f60002', 'User');
insert into sy_timezone values ('0000000000000001', 'UTC', 0), ('0000000000000002', 'India', 5.5), ('0000000000000003', 'US Eastern', -5);
insert into sy_usr values
    ('e51e0327224a2eb9', 'admin', '0000000000000002', 'a1b2c3d4e5f60001', null),
    ('7c41d9a0b3e25f18', 'jsmith', '0000000000000003', 'a1b2c3d4e5f60002', 'd00000000000000a');

insert into sy_acr_mem (af_row_id, acr_id, mem_id, mem_seq, mem_value1, mem_value2, mem_value3) values
    ('c000000000000001', 'be456d9eb79818ba', 'Layout', 1, 'One column', 'True', '1'),
    ('c000000000000002', 'be456d9eb79818ba', 'Layout', 2, 'Two columns', 'True', '2'),
    ('c000000000000003', 'be456d9eb79818ba', 'Layout', 3, 'Three columns', 'True', '3'),
    ('30583eb791cb7d5b', 'f1e2d3c4b5a60001', 'user_id', 1, 'Created By', null, null);

insert into sy_widgets values
    ('b000000000000001', 'Open Orders', 1, 'e51e0327224a2eb9'),
    ('b000000000000002', 'Sales by Region', 1, 'e51e0327224a2eb9'),
    ('b000000000000003', 'Inactive Report', 0, 'e51e0327224a2eb9'),
    ('b000000000000004', 'My Tasks', 1, '7c41d9a0b3e25f18'),
    ('b000000000000005', 'My Calendar', 1, '7c41d9a0b3e25f18'),
    ('b000000000000006', 'My Leads', 1, '7c41d9a0b3e25f18');
insert into sy_dashboard_master values
    ('d00000000000000a', 'jsmith home', 'My Day', 'Tasks and calendar', 1, 2, true, '7c41d9a0b3e25f18',
     '7c41d9a0b3e25f18', '2026-01-05 09:00', '7c41d9a0b3e25f18', '2026-01-05 09:00'),
    ('d00000000000000b', 'sales overview', 'Sales', 'Orders and regions', 1, 2, true, 'e51e0327224a2eb9',
     'e51e0327224a2eb9', '2026-01-06 10:00', 'e51e0327224a2eb9', '2026-01-06 10:00');
insert into sy_dashboard_detail values
    ('d10000000000000a', 'd00000000000000a', 'b000000000000004', 0, '7c41d9a0b3e25f18', '7c41d9a0b3e25f18', '2026-01-05 09:00', '7c41d9a0b3e25f18', '2026-01-05 09:00'),
    ('d10000000000000b', 'd00000000000000a', 'b000000000000005', 1, '7c41d9a0b3e25f18', '7c41d9a0b3e25f18', '2026-01-05 09:00', '7c41d9a0b3e25f18', '2026-01-05 09:00'),
    ('d10000000000000c', 'd00000000000000b', 'b000000000000001', 0, 'e51e0327224a2eb9', 'e51e0327224a2eb9', '2026-01-06 10:00', 'e51e0327224a2eb9', '2026-01-06 10:00'),
    ('d10000000000000d', 'd00000000000000b', 'b000000000000002', 1, 'e51e0327224a2eb9', 'e51e0327224a2eb9', '2026-01-06 10:00', 'e51e0327224a2eb9', '2026-01-06 10:00');

insert into sy_help_category values
    ('Getting Started', null, 1), ('Dashboards', null, 2),
    ('Signing In', 'Getting Started', 1), ('Widgets', 'Dashboards', 1);
insert into sy_help (af_row_id, help_id, help_title, help_desc, help_category, help_seq, owner_id) values
    ('f000000000000001', 'gs_welcome', 'Welcome', 'What the application does.', 'Getting Started', 1, 'e51e0327224a2eb9'),
    ('f000000000000002', 'gs_menu', 'The Menu', 'Each menu entry opens a page.', 'Getting Started', 2, 'e51e0327224a2eb9'),
    ('f000000000000003', 'si_userid', 'Your User Id', 'Sign in with the user id you were given.', 'Signing In', 1, 'e51e0327224a2eb9'),
    ('f000000000000004', 'db_design', 'Designing a Dashboard', 'Choose a layout and widgets.', 'Dashboards', 1, 'e51e0327224a2eb9'),
    ('f000000000000005', 'wd_order', 'Ordering Widgets', 'Move widgets up and down.', 'Widgets', 1, '7c41d9a0b3e25f18');

insert into sy_pgs values
    ('ps_help', 'Help Kit', 'default.png', 'help.aspx'),
    ('ps_dashboard', 'Dashboards', 'default.png', 'DashboardDesigner.aspx'),
    ('dashboard_detail', 'Dashboard Widgets', 'default.png', 'DashboardDesigner.aspx');
insert into sy_pg values
    ('8e9784480fd56593', 'ps_help', 'p_help', 'sy_help', 'af_row_id', 1, 'Topics of the help pages.'),
    ('e000000000000002', 'ps_dashboard', 'p_dashboard_master', 'sy_dashboard_master', 'af_row_id', 1, 'A dashboard shows the chosen widgets in the chosen number of columns.'),
    ('e000000000000003', 'dashboard_detail', 'p_dashboard_detail', 'sy_dashboard_detail', 'af_row_id', 1, null);
insert into sy_pg_ctr values
    ('8e9784480fd56593', 1, 'p_help_help_id', 'help_id', 'Help Id', true),
    ('8e9784480fd56593', 2, 'p_help_help_title', 'help_title', 'Title', true),
    ('8e9784480fd56593', 3, 'p_help_help_category', 'help_category', 'Category', false),
    ('8e9784480fd56593', 4, 'p_help_help_seq', 'help_seq', 'Sequence', false),
    ('8e9784480fd56593', 5, 'p_help_help_desc', 'help_desc', 'Text', false),
    ('8e9784480fd56593', 6, 'p_help_owner_id', 'owner_id', 'Owner', false),
    ('8e9784480fd56593', 7, 'p_help_af_row_id', 'af_row_id', 'Row Id', false),
    ('e000000000000002', 1, 'txt_id', 'name', 'Name', true),
    ('e000000000000002', 2, 'txt_title', 'header', 'Header', true),
    ('e000000000000002', 3, 'ddlLayoutStyle', 'columns', 'Columns', false),
    ('e000000000000002', 4, 'ChkActive', 'active', 'Active', false),
    ('e000000000000002', 5, 'hfowner', 'owner_id', 'Owner', false),
    ('e000000000000003', 1, 'lstSelectedDashboards', 'widget', 'Widget', true);
insert into sy_lookup values ('92', 'select af_row_id, user_id from sy_usr order by user_id');

insert into sy_role_menu values
    ('a1b2c3d4e5f60001', 'm_dashboard'), ('a1b2c3d4e5f60001', 'm_help_kit'), ('a1b2c3d4e5f60002', 'm_dashboard');
insert into sy_role_right values ('a1b2c3d4e5f60001', 'ps_help', 'change_owner'), ('a1b2c3d4e5f60001', 'ps_dashboard', 'change_owner');
